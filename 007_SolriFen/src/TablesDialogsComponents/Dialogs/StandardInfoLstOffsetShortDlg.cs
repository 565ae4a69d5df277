/*
 * Shows the read-only model and serial numbers of the standards in a coax calibration kit. It
 * switches between three layouts by calibration method: SOLT/SOLR (load, open, short), SSL (load
 * and two offset shorts) and SSST (three offset shorts). Callers set the connector ids and Sex,
 * then SubscribeEvents(true) runs initializeThisForm. That method toggles group-box visibility,
 * fetches the matching reference model through a Get*Model method and copies its numbers into text
 * boxes. The fetched model is kept in a field, so ViewS1PButton_Click, shared by every View S1P
 * file button, can take the S1P file name from the same model and pass it to ShowS1PFileContent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class StandardInfoLstOffsetShortDlg : BaseCalKitDialogControl
	{
		/// <summary>
		/// Connector ids, one per kit family. Only the one matching CalMethod is read, and it
		/// always goes through HelperClass.GetAppropriateConnectorId before indexing the kit
		/// collections.
		/// </summary>
		AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId solxConnectorId;
		AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId ssltConnectorId;
		AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId ssstConnectorId;

		/// <summary>
		/// Models cached by the Get*Model methods. Each stays null until a lookup runs with
		/// LineType Coax or Stripline; while null, the dialog skips the standard text boxes and the
		/// view buttons pass an empty file name.
		/// </summary>
		AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel solxModel;
		AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel ssltModel;
		AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel ssstModel;

		/// <summary>
		/// Defaults to Female, which makes the lookups choose the male model unless Sex is set
		/// beforehand.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Female;

		public StandardInfoLstOffsetShortDlg()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}
		/// <summary>
		/// These setters only store the value. Set them before SubscribeEvents(true), because
		/// initializeThisForm reads them at that point and nothing in this dialog reads them again
		/// afterwards.
		/// </summary>
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXConnectorId{
			get{ return solxConnectorId;}
			set{ solxConnectorId = value;}
		}
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTConnectorId{
			get{ return ssltConnectorId;}
			set{ ssltConnectorId = value;}
		}
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSSTConnectorId{
			get{ return ssstConnectorId;}
			set{ ssstConnectorId = value;}
		}
		public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex{
			get{ return connectorSex;}
			set{ connectorSex = value;}
		}
		/// <summary>
		/// Exposes the kit file reader-writer held by MTCalibrator.CalKitAccess; no state of this
		/// dialog is involved.
		/// </summary>
		public AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitFileReaderWriter CalKitManager{
			get{ return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;}
		}
		/// <summary>
		/// Picks the opposite-sex model from the SOLX kit: Sex Female yields MaleModel and any
		/// other Sex yields FemaleModel. For any LineType other than Coax or Stripline nothing is
		/// assigned, so solxModel keeps its previous value, which is null on first use.
		/// </summary>
		void GetSOLXModel()
		{
			if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax || LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline) {
				if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female) {
					solxModel = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXConnectorId)].MaleModel;
				} else {
					solxModel = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXConnectorId)].FemaleModel;
				}
			}
		}
		/// <summary>
		/// Same selection and LineType rule as GetSOLXModel, applied to SSLTCoaxKits and ssltModel.
		/// </summary>
		void GetSSLTModel()
		{
			if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax || LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline) {
				if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female) {
					ssltModel = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTConnectorId)].MaleModel;
				} else {
					ssltModel = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTConnectorId)].FemaleModel;
				}
			}
		}
		/// <summary>
		/// Same selection and LineType rule as GetSOLXModel, applied to SSSTCoaxKits and ssstModel.
		/// </summary>
		void GetSSSTModel()
		{
			if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax || LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline) {
				if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female) {
					ssstModel = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTConnectorId)].MaleModel;
				} else {
					ssstModel = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTConnectorId)].FemaleModel;
				}
			}
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			// The base wiring runs first, and the form is filled only on subscribe, never on
			// unsubscribe.
			base.SubscribeEvents(subscribe);
			if (subscribe) {
				initializeThisForm();
			}
		}
		protected void initializeThisForm()
		{
			// Resetting the title before appending the method suffix stops repeated subscribes
			// from stacking suffixes; two runs for SSL still give "Standard Info (SSLT)".
			this.Text = "Standard Info ";
			// A CalMethod outside these three branches leaves only the base title and the designer
			// visibility of every group box.
			if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Solt || CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Solr) {
				// The hide calls come before the show call because BBLoadGroupBox belongs to both
				// the SOLX and SSLT sets. DisplaySSLTItems(false) hides the load box, and showing
				// SOLX last makes it visible again.
				DisplaySSLTItems(false);
				DisplaySSSTItems(false);
				DisplaySOLXItems(true);
				this.Text += "(SOLT/R)";

				GetSOLXModel();

				// When no model was fetched, the standard text boxes keep whatever they held, but
				// the kit label and serial below are still filled.
				if (solxModel != null) {
					loadModelNoText.Text = solxModel.LoadModel1.S1PModelNumber;
					loadSerialNoText.Text = solxModel.LoadModel1.S1PSerialNumber;


					solxOpenModelNoText.Text = solxModel.OpenModel.S1PModelNumber;
					solxOpenSerialNoText.Text = solxModel.OpenModel.S1PSerialNumber;

					solxShortModelNoText.Text = solxModel.ShortModel.S1PModelNumber;
					solxShortSerialNoText.Text = solxModel.ShortModel.S1PSerialNumber;
				}

				// The kit label and serial are read straight from the kit collection whatever
				// LineType is. The SOLX kit uses CalKitModelNumber and CalKitSerialNumber, where
				// the other two kit types use ModelStr and SerialNumber.
				connectorLabelPE.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXConnectorId)].CalKitModelNumber;
				KitSerialNoText.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXConnectorId)].CalKitSerialNumber;
			}else if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Ssl) {
				DisplaySOLXItems(false);
				DisplaySSSTItems(false);
				DisplaySSLTItems(true);
				this.Text += "(SSLT)";

				GetSSLTModel();

				if (ssltModel != null) {
					loadModelNoText.Text = ssltModel.LoadModel1.S1PModelNumber;
					loadSerialNoText.Text = ssltModel.LoadModel1.S1PSerialNumber;


					// SSL models expose two offset shorts, read at indices 0 and 1.
					ssltShort1ModelNoText.Text = ssltModel.ShortsModel[0].S1PModelNumber;
					ssltShort1SerialNoText.Text = ssltModel.ShortsModel[0].S1PSerialNumber;

					ssltShort2ModelNoText.Text = ssltModel.ShortsModel[1].S1PModelNumber;
					ssltShort2SerialNoText.Text = ssltModel.ShortsModel[1].S1PSerialNumber;
				}

				connectorLabelPE.Text = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTConnectorId)].ModelStr;
				KitSerialNoText.Text = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTConnectorId)].SerialNumber;
			}
			else if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Ssst)
			{
				// Trace: DisplaySSLTItems(false) hides BBLoadGroupBox and DisplaySSSTItems(true)
				// never touches it, so the SSST layout has no load box, which matches the absence
				// of load fields below.
				DisplaySOLXItems(false);
				DisplaySSLTItems(false);
				DisplaySSSTItems(true);
				this.Text += "(SSST)";

				GetSSSTModel();

				if (ssstModel != null)
				{
					// SSST models expose three offset shorts, read at indices 0 to 2.
					ssstShort1ModelNoText.Text = ssstModel.ShortsModel[0].S1PModelNumber;
					ssstShort1SerialNoText.Text = ssstModel.ShortsModel[0].S1PSerialNumber;

					ssstShort2ModelNoText.Text = ssstModel.ShortsModel[1].S1PModelNumber;
					ssstShort2SerialNoText.Text = ssstModel.ShortsModel[1].S1PSerialNumber;

					ssstShort3ModelNoText.Text = ssstModel.ShortsModel[2].S1PModelNumber;
					ssstShort3SerialNoText.Text = ssstModel.ShortsModel[2].S1PSerialNumber;
				}

				connectorLabelPE.Text = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTConnectorId)].ModelStr;
				KitSerialNoText.Text = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTConnectorId)].SerialNumber;
			}
		}

		/// <summary>
		/// Each Display method toggles one method's group boxes. These boxes share screen slots
		/// (solxShort, ssltShort1 and ssstShort2 all sit at 34,175), so only one set should be
		/// visible at a time.
		/// </summary>
		void DisplaySOLXItems(bool isVisible)
		{
			BBLoadGroupBox.Visible = isVisible;
			solxShortGroupBox.Visible = isVisible;
			solxOpenGroupBox.Visible = isVisible;
		}
		void DisplaySSLTItems(bool isVisible)
		{
			BBLoadGroupBox.Visible = isVisible;
			ssltShort1GroupBox.Visible = isVisible;
			ssltShort2GroupBox.Visible = isVisible;
		}
		void DisplaySSSTItems(bool isVisible)
		{
			ssstShort1GroupBox.Visible = isVisible;
			ssstShort2GroupBox.Visible = isVisible;
			ssstShort3GroupBox.Visible = isVisible;
		}
		/// <summary>
		/// Serves every View S1P file button. The button is identified by its Name string, so
		/// renaming a control in the designer sends its clicks to the default case.
		/// </summary>
		void ViewS1PButton_Click(object sender, EventArgs e)
		{
			string filename = string.Empty;
			string groupBoxHeader = string.Empty;
			switch (((Button)sender).Name) {
				case "loadViewS1PButton":
					// The load button is shared by SOLT/SOLR and SSL; for any other method the
					// filename stays empty.
					if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Solt || CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Solr) {
						filename = solxModel != null ? solxModel.LoadModel1.S1PFileName : string.Empty;
					}
					else if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Ssl)
					{
						filename = ssltModel != null ? ssltModel.LoadModel1.S1PFileName : string.Empty;
					}
					groupBoxHeader = "BB Load";
					break;
				case "solxOpenViewS1PButton":
					filename = solxModel != null ? solxModel.OpenModel.S1PFileName : string.Empty;
					groupBoxHeader = "Open";
					break;
				case "solxShortViewS1PButton":
					filename = solxModel != null ? solxModel.ShortModel.S1PFileName : string.Empty;
					groupBoxHeader = "Short";
					break;
				case "ssltShort1ViewS1PButton":
					// Each lookup indexes the same ShortsModel slot that initializeThisForm used
					// for that group box's text.
					filename = ssltModel != null ? ssltModel.ShortsModel[0].S1PFileName : string.Empty;
					groupBoxHeader = "Offset Short 1";
					break;
				case "ssltShort2ViewS1PButton":
					filename = ssltModel != null ? ssltModel.ShortsModel[1].S1PFileName : string.Empty;
					groupBoxHeader = "Offset Short 2";
					break;
				case "ssstShort1ViewS1PButton":
					filename = ssstModel != null ? ssstModel.ShortsModel[0].S1PFileName : string.Empty;
					groupBoxHeader = "Offset Short 1";
					break;
				case "ssstShort2ViewS1PButton":
					filename = ssstModel != null ? ssstModel.ShortsModel[1].S1PFileName : string.Empty;
					groupBoxHeader = "Offset Short 2";
					break;
				case "ssstShort3ViewS1PButton":
					filename = ssstModel != null ? ssstModel.ShortsModel[2].S1PFileName : string.Empty;
					groupBoxHeader = "Offset Short 3";
					break;
				// An unrecognised name falls through with an empty filename and header, and
				// ShowS1PFileContent is still called with them.
				default:
					break;
			}
			ShowS1PFileContent(filename, groupBoxHeader);
		}

		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox solxShortGroupBox;
		private System.Windows.Forms.GroupBox solxOpenGroupBox;
		private System.Windows.Forms.Label connectorLabelLabel;
		private System.Windows.Forms.Label KitSerialNoLabel;
		private System.Windows.Forms.Label solxOpenModelNoLabel;
		private System.Windows.Forms.Label solxOpenSerialNoLabel;
		private System.Windows.Forms.Label solxShortModelNoLabel;
		private System.Windows.Forms.Label solxShortSerialNoLabel;
		private System.Windows.Forms.MaskedTextBox connectorLabelPE;
		private System.Windows.Forms.MaskedTextBox KitSerialNoText;
		private System.Windows.Forms.MaskedTextBox solxOpenModelNoText;
		private System.Windows.Forms.MaskedTextBox solxOpenSerialNoText;
		private System.Windows.Forms.MaskedTextBox solxShortModelNoText;
		private System.Windows.Forms.MaskedTextBox solxShortSerialNoText;
		private System.Windows.Forms.Button solxOpenViewS1PButton;
		private System.Windows.Forms.Button solxShortViewS1PButton;
		private System.Windows.Forms.GroupBox ssstShort1GroupBox;
		private System.Windows.Forms.Button ssstShort1ViewS1PButton;
		private System.Windows.Forms.Label ssstShort1ModelNoLabel;
		private System.Windows.Forms.Label ssstShort1SerialNoLabel;
		private System.Windows.Forms.MaskedTextBox ssstShort1ModelNoText;
		private System.Windows.Forms.MaskedTextBox ssstShort1SerialNoText;
		private System.Windows.Forms.GroupBox ssltShort1GroupBox;
		private System.Windows.Forms.Button ssltShort1ViewS1PButton;
		private System.Windows.Forms.Label ssltShort1ModelNoLabel;
		private System.Windows.Forms.Label ssltShort1SerialNoLabel;
		private System.Windows.Forms.MaskedTextBox ssltShort1ModelNoText;
		private System.Windows.Forms.MaskedTextBox ssltShort1SerialNoText;
		private System.Windows.Forms.GroupBox ssstShort2GroupBox;
		private System.Windows.Forms.Button ssstShort2ViewS1PButton;
		private System.Windows.Forms.Label ssstShort2ModelNoLabel;
		private System.Windows.Forms.Label ssstShort2SerialNoLabel;
		private System.Windows.Forms.MaskedTextBox ssstShort2ModelNoText;
		private System.Windows.Forms.MaskedTextBox ssstShort2SerialNoText;
		private System.Windows.Forms.GroupBox ssstShort3GroupBox;
		private System.Windows.Forms.Button ssstShort3ViewS1PButton;
		private System.Windows.Forms.Label ssstShort3ModelNoLabel;
		private System.Windows.Forms.Label ssstShort3SerialNoLabel;
		private System.Windows.Forms.MaskedTextBox ssstShort3ModelNoText;
		private System.Windows.Forms.MaskedTextBox ssstShort3SerialNoText;
		private System.Windows.Forms.GroupBox ssltShort2GroupBox;
		private System.Windows.Forms.Button ssltShort2ViewS1PButton;
		private System.Windows.Forms.Label ssltShort2ModelNoLabel;
		private System.Windows.Forms.Label ssltShort2SerialNoLabel;
		private System.Windows.Forms.MaskedTextBox ssltShort2ModelNoText;
		private System.Windows.Forms.MaskedTextBox ssltShort2SerialNoText;
		private System.Windows.Forms.GroupBox BBLoadGroupBox;
		private System.Windows.Forms.Button loadViewS1PButton;
		private System.Windows.Forms.Label loadModelNoLabel;
		private System.Windows.Forms.Label loadSerialNoLabel;
		private System.Windows.Forms.MaskedTextBox loadModelNoText;
		private System.Windows.Forms.MaskedTextBox loadSerialNoText;
		/// <summary>
		/// closeButton carries DialogResult.Cancel and has no Click handler of its own.
		/// </summary>
		private System.Windows.Forms.Button closeButton;

		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout. Every standard text box is read-only and centred, and each View
		/// S1P file button is wired to ViewS1PButton_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.solxShortGroupBox = new System.Windows.Forms.GroupBox();
			this.solxShortViewS1PButton = new System.Windows.Forms.Button();
			this.solxShortModelNoLabel = new System.Windows.Forms.Label();
			this.solxShortSerialNoLabel = new System.Windows.Forms.Label();
			this.solxShortModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.solxShortSerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssltShort2GroupBox = new System.Windows.Forms.GroupBox();
			this.ssltShort2ViewS1PButton = new System.Windows.Forms.Button();
			this.ssltShort2ModelNoLabel = new System.Windows.Forms.Label();
			this.ssltShort2SerialNoLabel = new System.Windows.Forms.Label();
			this.ssltShort2ModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssltShort2SerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.KitSerialNoLabel = new System.Windows.Forms.Label();
			this.solxOpenModelNoLabel = new System.Windows.Forms.Label();
			this.solxOpenSerialNoLabel = new System.Windows.Forms.Label();
			this.KitSerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.solxOpenModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.solxOpenSerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssltShort1GroupBox = new System.Windows.Forms.GroupBox();
			this.ssltShort1ViewS1PButton = new System.Windows.Forms.Button();
			this.ssltShort1ModelNoLabel = new System.Windows.Forms.Label();
			this.ssltShort1SerialNoLabel = new System.Windows.Forms.Label();
			this.ssltShort1ModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssltShort1SerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssstShort2GroupBox = new System.Windows.Forms.GroupBox();
			this.ssstShort2ViewS1PButton = new System.Windows.Forms.Button();
			this.ssstShort2ModelNoLabel = new System.Windows.Forms.Label();
			this.ssstShort2SerialNoLabel = new System.Windows.Forms.Label();
			this.ssstShort2ModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssstShort2SerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssstShort1GroupBox = new System.Windows.Forms.GroupBox();
			this.ssstShort1ViewS1PButton = new System.Windows.Forms.Button();
			this.ssstShort1ModelNoLabel = new System.Windows.Forms.Label();
			this.ssstShort1SerialNoLabel = new System.Windows.Forms.Label();
			this.ssstShort1ModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssstShort1SerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.BBLoadGroupBox = new System.Windows.Forms.GroupBox();
			this.loadViewS1PButton = new System.Windows.Forms.Button();
			this.loadModelNoLabel = new System.Windows.Forms.Label();
			this.loadSerialNoLabel = new System.Windows.Forms.Label();
			this.loadModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.loadSerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.connectorLabelLabel = new System.Windows.Forms.Label();
			this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
			this.solxOpenGroupBox = new System.Windows.Forms.GroupBox();
			this.solxOpenViewS1PButton = new System.Windows.Forms.Button();
			this.ssstShort3GroupBox = new System.Windows.Forms.GroupBox();
			this.ssstShort3ViewS1PButton = new System.Windows.Forms.Button();
			this.ssstShort3ModelNoLabel = new System.Windows.Forms.Label();
			this.ssstShort3SerialNoLabel = new System.Windows.Forms.Label();
			this.ssstShort3ModelNoText = new System.Windows.Forms.MaskedTextBox();
			this.ssstShort3SerialNoText = new System.Windows.Forms.MaskedTextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.solxShortGroupBox.SuspendLayout();
			this.ssltShort2GroupBox.SuspendLayout();
			this.ssltShort1GroupBox.SuspendLayout();
			this.ssstShort2GroupBox.SuspendLayout();
			this.ssstShort1GroupBox.SuspendLayout();
			this.BBLoadGroupBox.SuspendLayout();
			this.solxOpenGroupBox.SuspendLayout();
			this.ssstShort3GroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.closeButton);
			this.scrollablePanel.Controls.Add(this.solxOpenGroupBox);
			this.scrollablePanel.Controls.Add(this.solxShortGroupBox);
			this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
			this.scrollablePanel.Controls.Add(this.connectorLabelPE);
			this.scrollablePanel.Controls.Add(this.KitSerialNoLabel);
			this.scrollablePanel.Controls.Add(this.KitSerialNoText);
			this.scrollablePanel.Controls.Add(this.ssltShort1GroupBox);
			this.scrollablePanel.Controls.Add(this.ssltShort2GroupBox);
			this.scrollablePanel.Controls.Add(this.ssstShort1GroupBox);
			this.scrollablePanel.Controls.Add(this.ssstShort2GroupBox);
			this.scrollablePanel.Controls.Add(this.ssstShort3GroupBox);
			this.scrollablePanel.Controls.Add(this.BBLoadGroupBox);
			this.scrollablePanel.Size = new System.Drawing.Size(505, 453);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(505, 453);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(505, 478);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// solxShortGroupBox
			// 
			this.solxShortGroupBox.Controls.Add(this.solxShortViewS1PButton);
			this.solxShortGroupBox.Controls.Add(this.solxShortModelNoLabel);
			this.solxShortGroupBox.Controls.Add(this.solxShortSerialNoLabel);
			this.solxShortGroupBox.Controls.Add(this.solxShortModelNoText);
			this.solxShortGroupBox.Controls.Add(this.solxShortSerialNoText);
			this.solxShortGroupBox.Location = new System.Drawing.Point(34, 175);
			this.solxShortGroupBox.Name = "solxShortGroupBox";
			this.solxShortGroupBox.Size = new System.Drawing.Size(415, 113);
			this.solxShortGroupBox.TabIndex = 3;
			this.solxShortGroupBox.TabStop = false;
			this.solxShortGroupBox.Text = "Short";
			// 
			// solxShortViewS1PButton
			// 
			this.solxShortViewS1PButton.Location = new System.Drawing.Point(274, 81);
			this.solxShortViewS1PButton.Name = "solxShortViewS1PButton";
			this.solxShortViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.solxShortViewS1PButton.TabIndex = 9;
			this.solxShortViewS1PButton.Text = "View S1P file";
			this.solxShortViewS1PButton.UseVisualStyleBackColor = true;
			this.solxShortViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// solxShortModelNoLabel
			// 
			this.solxShortModelNoLabel.AutoSize = true;
			this.solxShortModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.solxShortModelNoLabel.Name = "solxShortModelNoLabel";
			this.solxShortModelNoLabel.Size = new System.Drawing.Size(90, 13);
			this.solxShortModelNoLabel.TabIndex = 0;
			this.solxShortModelNoLabel.Text = "Short Model No : ";
			// 
			// solxShortSerialNoLabel
			// 
			this.solxShortSerialNoLabel.AutoSize = true;
			this.solxShortSerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.solxShortSerialNoLabel.Name = "solxShortSerialNoLabel";
			this.solxShortSerialNoLabel.Size = new System.Drawing.Size(90, 13);
			this.solxShortSerialNoLabel.TabIndex = 0;
			this.solxShortSerialNoLabel.Text = "Short Serial No  : ";
			// 
			// solxShortModelNoText
			// 
			this.solxShortModelNoText.Location = new System.Drawing.Point(145, 26);
			this.solxShortModelNoText.Name = "solxShortModelNoText";
			this.solxShortModelNoText.ReadOnly = true;
			this.solxShortModelNoText.Size = new System.Drawing.Size(242, 20);
			this.solxShortModelNoText.TabIndex = 7;
			this.solxShortModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// solxShortSerialNoText
			// 
			this.solxShortSerialNoText.Location = new System.Drawing.Point(145, 55);
			this.solxShortSerialNoText.Name = "solxShortSerialNoText";
			this.solxShortSerialNoText.ReadOnly = true;
			this.solxShortSerialNoText.Size = new System.Drawing.Size(242, 20);
			this.solxShortSerialNoText.TabIndex = 8;
			this.solxShortSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssltShort2GroupBox
			// 
			this.ssltShort2GroupBox.Controls.Add(this.ssltShort2ViewS1PButton);
			this.ssltShort2GroupBox.Controls.Add(this.ssltShort2ModelNoLabel);
			this.ssltShort2GroupBox.Controls.Add(this.ssltShort2SerialNoLabel);
			this.ssltShort2GroupBox.Controls.Add(this.ssltShort2ModelNoText);
			this.ssltShort2GroupBox.Controls.Add(this.ssltShort2SerialNoText);
			this.ssltShort2GroupBox.Location = new System.Drawing.Point(34, 296);
			this.ssltShort2GroupBox.Name = "ssltShort2GroupBox";
			this.ssltShort2GroupBox.Size = new System.Drawing.Size(415, 113);
			this.ssltShort2GroupBox.TabIndex = 6;
			this.ssltShort2GroupBox.TabStop = false;
			this.ssltShort2GroupBox.Text = "Offset Short 2";
			// 
			// ssltShort2ViewS1PButton
			// 
			this.ssltShort2ViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.ssltShort2ViewS1PButton.Name = "ssltShort2ViewS1PButton";
			this.ssltShort2ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ssltShort2ViewS1PButton.TabIndex = 3;
			this.ssltShort2ViewS1PButton.Text = "View S1P file";
			this.ssltShort2ViewS1PButton.UseVisualStyleBackColor = true;
			this.ssltShort2ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssltShort2ModelNoLabel
			// 
			this.ssltShort2ModelNoLabel.AutoSize = true;
			this.ssltShort2ModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.ssltShort2ModelNoLabel.Name = "ssltShort2ModelNoLabel";
			this.ssltShort2ModelNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssltShort2ModelNoLabel.TabIndex = 0;
			this.ssltShort2ModelNoLabel.Text = "Offset Short 2 Model No : ";
			// 
			// ssltShort2SerialNoLabel
			// 
			this.ssltShort2SerialNoLabel.AutoSize = true;
			this.ssltShort2SerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.ssltShort2SerialNoLabel.Name = "ssltShort2SerialNoLabel";
			this.ssltShort2SerialNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssltShort2SerialNoLabel.TabIndex = 0;
			this.ssltShort2SerialNoLabel.Text = "Offset Short 2 Serial No  : ";
			// 
			// ssltShort2ModelNoText
			// 
			this.ssltShort2ModelNoText.Location = new System.Drawing.Point(147, 28);
			this.ssltShort2ModelNoText.Name = "ssltShort2ModelNoText";
			this.ssltShort2ModelNoText.ReadOnly = true;
			this.ssltShort2ModelNoText.Size = new System.Drawing.Size(240, 20);
			this.ssltShort2ModelNoText.TabIndex = 1;
			this.ssltShort2ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssltShort2SerialNoText
			// 
			this.ssltShort2SerialNoText.Location = new System.Drawing.Point(147, 54);
			this.ssltShort2SerialNoText.Name = "ssltShort2SerialNoText";
			this.ssltShort2SerialNoText.ReadOnly = true;
			this.ssltShort2SerialNoText.Size = new System.Drawing.Size(240, 20);
			this.ssltShort2SerialNoText.TabIndex = 2;
			this.ssltShort2SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// KitSerialNoLabel
			// 
			this.KitSerialNoLabel.AutoSize = true;
			this.KitSerialNoLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.KitSerialNoLabel.Location = new System.Drawing.Point(236, 40);
			this.KitSerialNoLabel.Name = "KitSerialNoLabel";
			this.KitSerialNoLabel.Size = new System.Drawing.Size(65, 13);
			this.KitSerialNoLabel.TabIndex = 0;
			this.KitSerialNoLabel.Text = "Kit Serial No";
			// 
			// solxOpenModelNoLabel
			// 
			this.solxOpenModelNoLabel.AutoSize = true;
			this.solxOpenModelNoLabel.Location = new System.Drawing.Point(15, 30);
			this.solxOpenModelNoLabel.Name = "solxOpenModelNoLabel";
			this.solxOpenModelNoLabel.Size = new System.Drawing.Size(91, 13);
			this.solxOpenModelNoLabel.TabIndex = 0;
			this.solxOpenModelNoLabel.Text = "Open Model No : ";
			// 
			// solxOpenSerialNoLabel
			// 
			this.solxOpenSerialNoLabel.AutoSize = true;
			this.solxOpenSerialNoLabel.Location = new System.Drawing.Point(15, 59);
			this.solxOpenSerialNoLabel.Name = "solxOpenSerialNoLabel";
			this.solxOpenSerialNoLabel.Size = new System.Drawing.Size(91, 13);
			this.solxOpenSerialNoLabel.TabIndex = 0;
			this.solxOpenSerialNoLabel.Text = "Open Serial No  : ";
			// 
			// KitSerialNoText
			// 
			this.KitSerialNoText.Location = new System.Drawing.Point(321, 37);
			this.KitSerialNoText.Name = "KitSerialNoText";
			this.KitSerialNoText.ReadOnly = true;
			this.KitSerialNoText.Size = new System.Drawing.Size(128, 20);
			this.KitSerialNoText.TabIndex = 16;
			this.KitSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// solxOpenModelNoText
			// 
			this.solxOpenModelNoText.Location = new System.Drawing.Point(147, 27);
			this.solxOpenModelNoText.Name = "solxOpenModelNoText";
			this.solxOpenModelNoText.ReadOnly = true;
			this.solxOpenModelNoText.Size = new System.Drawing.Size(240, 20);
			this.solxOpenModelNoText.TabIndex = 10;
			this.solxOpenModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// solxOpenSerialNoText
			// 
			this.solxOpenSerialNoText.Location = new System.Drawing.Point(145, 56);
			this.solxOpenSerialNoText.Name = "solxOpenSerialNoText";
			this.solxOpenSerialNoText.ReadOnly = true;
			this.solxOpenSerialNoText.Size = new System.Drawing.Size(242, 20);
			this.solxOpenSerialNoText.TabIndex = 11;
			this.solxOpenSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssltShort1GroupBox
			// 
			this.ssltShort1GroupBox.Controls.Add(this.ssltShort1ViewS1PButton);
			this.ssltShort1GroupBox.Controls.Add(this.ssltShort1ModelNoLabel);
			this.ssltShort1GroupBox.Controls.Add(this.ssltShort1SerialNoLabel);
			this.ssltShort1GroupBox.Controls.Add(this.ssltShort1ModelNoText);
			this.ssltShort1GroupBox.Controls.Add(this.ssltShort1SerialNoText);
			this.ssltShort1GroupBox.Location = new System.Drawing.Point(34, 175);
			this.ssltShort1GroupBox.Name = "ssltShort1GroupBox";
			this.ssltShort1GroupBox.Size = new System.Drawing.Size(415, 113);
			this.ssltShort1GroupBox.TabIndex = 5;
			this.ssltShort1GroupBox.TabStop = false;
			this.ssltShort1GroupBox.Text = "Offset Short 1";
			// 
			// ssltShort1ViewS1PButton
			// 
			this.ssltShort1ViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.ssltShort1ViewS1PButton.Name = "ssltShort1ViewS1PButton";
			this.ssltShort1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ssltShort1ViewS1PButton.TabIndex = 3;
			this.ssltShort1ViewS1PButton.Text = "View S1P file";
			this.ssltShort1ViewS1PButton.UseVisualStyleBackColor = true;
			this.ssltShort1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssltShort1ModelNoLabel
			// 
			this.ssltShort1ModelNoLabel.AutoSize = true;
			this.ssltShort1ModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.ssltShort1ModelNoLabel.Name = "ssltShort1ModelNoLabel";
			this.ssltShort1ModelNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssltShort1ModelNoLabel.TabIndex = 0;
			this.ssltShort1ModelNoLabel.Text = "Offset Short 1 Model No : ";
			// 
			// ssltShort1SerialNoLabel
			// 
			this.ssltShort1SerialNoLabel.AutoSize = true;
			this.ssltShort1SerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.ssltShort1SerialNoLabel.Name = "ssltShort1SerialNoLabel";
			this.ssltShort1SerialNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssltShort1SerialNoLabel.TabIndex = 0;
			this.ssltShort1SerialNoLabel.Text = "Offset Short 1 Serial No  : ";
			// 
			// ssltShort1ModelNoText
			// 
			this.ssltShort1ModelNoText.Location = new System.Drawing.Point(147, 28);
			this.ssltShort1ModelNoText.Name = "ssltShort1ModelNoText";
			this.ssltShort1ModelNoText.ReadOnly = true;
			this.ssltShort1ModelNoText.Size = new System.Drawing.Size(240, 20);
			this.ssltShort1ModelNoText.TabIndex = 1;
			this.ssltShort1ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssltShort1SerialNoText
			// 
			this.ssltShort1SerialNoText.Location = new System.Drawing.Point(147, 54);
			this.ssltShort1SerialNoText.Name = "ssltShort1SerialNoText";
			this.ssltShort1SerialNoText.ReadOnly = true;
			this.ssltShort1SerialNoText.Size = new System.Drawing.Size(240, 20);
			this.ssltShort1SerialNoText.TabIndex = 2;
			this.ssltShort1SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssstShort2GroupBox
			// 
			this.ssstShort2GroupBox.Controls.Add(this.ssstShort2ViewS1PButton);
			this.ssstShort2GroupBox.Controls.Add(this.ssstShort2ModelNoLabel);
			this.ssstShort2GroupBox.Controls.Add(this.ssstShort2SerialNoLabel);
			this.ssstShort2GroupBox.Controls.Add(this.ssstShort2ModelNoText);
			this.ssstShort2GroupBox.Controls.Add(this.ssstShort2SerialNoText);
			this.ssstShort2GroupBox.Location = new System.Drawing.Point(34, 175);
			this.ssstShort2GroupBox.Name = "ssstShort2GroupBox";
			this.ssstShort2GroupBox.Size = new System.Drawing.Size(415, 113);
			this.ssstShort2GroupBox.TabIndex = 5;
			this.ssstShort2GroupBox.TabStop = false;
			this.ssstShort2GroupBox.Text = "Offset Short 2";
			// 
			// ssstShort2ViewS1PButton
			// 
			this.ssstShort2ViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.ssstShort2ViewS1PButton.Name = "ssstShort2ViewS1PButton";
			this.ssstShort2ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ssstShort2ViewS1PButton.TabIndex = 3;
			this.ssstShort2ViewS1PButton.Text = "View S1P file";
			this.ssstShort2ViewS1PButton.UseVisualStyleBackColor = true;
			this.ssstShort2ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssstShort2ModelNoLabel
			// 
			this.ssstShort2ModelNoLabel.AutoSize = true;
			this.ssstShort2ModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.ssstShort2ModelNoLabel.Name = "ssstShort2ModelNoLabel";
			this.ssstShort2ModelNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort2ModelNoLabel.TabIndex = 0;
			this.ssstShort2ModelNoLabel.Text = "Offset Short 2 Model No : ";
			// 
			// ssstShort2SerialNoLabel
			// 
			this.ssstShort2SerialNoLabel.AutoSize = true;
			this.ssstShort2SerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.ssstShort2SerialNoLabel.Name = "ssstShort2SerialNoLabel";
			this.ssstShort2SerialNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort2SerialNoLabel.TabIndex = 0;
			this.ssstShort2SerialNoLabel.Text = "Offset Short 2 Serial No  : ";
			// 
			// ssstShort2ModelNoText
			// 
			this.ssstShort2ModelNoText.Location = new System.Drawing.Point(147, 28);
			this.ssstShort2ModelNoText.Name = "ssstShort2ModelNoText";
			this.ssstShort2ModelNoText.ReadOnly = true;
			this.ssstShort2ModelNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort2ModelNoText.TabIndex = 1;
			this.ssstShort2ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssstShort2SerialNoText
			// 
			this.ssstShort2SerialNoText.Location = new System.Drawing.Point(147, 54);
			this.ssstShort2SerialNoText.Name = "ssstShort2SerialNoText";
			this.ssstShort2SerialNoText.ReadOnly = true;
			this.ssstShort2SerialNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort2SerialNoText.TabIndex = 2;
			this.ssstShort2SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssstShort1GroupBox
			// 
			this.ssstShort1GroupBox.Controls.Add(this.ssstShort1ViewS1PButton);
			this.ssstShort1GroupBox.Controls.Add(this.ssstShort1ModelNoLabel);
			this.ssstShort1GroupBox.Controls.Add(this.ssstShort1SerialNoLabel);
			this.ssstShort1GroupBox.Controls.Add(this.ssstShort1ModelNoText);
			this.ssstShort1GroupBox.Controls.Add(this.ssstShort1SerialNoText);
			this.ssstShort1GroupBox.Location = new System.Drawing.Point(34, 56);
			this.ssstShort1GroupBox.Name = "ssstShort1GroupBox";
			this.ssstShort1GroupBox.Size = new System.Drawing.Size(415, 113);
			this.ssstShort1GroupBox.TabIndex = 4;
			this.ssstShort1GroupBox.TabStop = false;
			this.ssstShort1GroupBox.Text = "Offset Short 1";
			// 
			// ssstShort1ViewS1PButton
			// 
			this.ssstShort1ViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.ssstShort1ViewS1PButton.Name = "ssstShort1ViewS1PButton";
			this.ssstShort1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ssstShort1ViewS1PButton.TabIndex = 3;
			this.ssstShort1ViewS1PButton.Text = "View S1P file";
			this.ssstShort1ViewS1PButton.UseVisualStyleBackColor = true;
			this.ssstShort1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssstShort1ModelNoLabel
			// 
			this.ssstShort1ModelNoLabel.AutoSize = true;
			this.ssstShort1ModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.ssstShort1ModelNoLabel.Name = "ssstShort1ModelNoLabel";
			this.ssstShort1ModelNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort1ModelNoLabel.TabIndex = 0;
			this.ssstShort1ModelNoLabel.Text = "Offset Short 1 Model No : ";
			// 
			// ssstShort1SerialNoLabel
			// 
			this.ssstShort1SerialNoLabel.AutoSize = true;
			this.ssstShort1SerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.ssstShort1SerialNoLabel.Name = "ssstShort1SerialNoLabel";
			this.ssstShort1SerialNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort1SerialNoLabel.TabIndex = 0;
			this.ssstShort1SerialNoLabel.Text = "Offset Short 1 Serial No  : ";
			// 
			// ssstShort1ModelNoText
			// 
			this.ssstShort1ModelNoText.Location = new System.Drawing.Point(147, 28);
			this.ssstShort1ModelNoText.Name = "ssstShort1ModelNoText";
			this.ssstShort1ModelNoText.ReadOnly = true;
			this.ssstShort1ModelNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort1ModelNoText.TabIndex = 1;
			this.ssstShort1ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssstShort1SerialNoText
			// 
			this.ssstShort1SerialNoText.Location = new System.Drawing.Point(147, 54);
			this.ssstShort1SerialNoText.Name = "ssstShort1SerialNoText";
			this.ssstShort1SerialNoText.ReadOnly = true;
			this.ssstShort1SerialNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort1SerialNoText.TabIndex = 2;
			this.ssstShort1SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// BBLoadGroupBox
			// 
			this.BBLoadGroupBox.Controls.Add(this.loadViewS1PButton);
			this.BBLoadGroupBox.Controls.Add(this.loadModelNoLabel);
			this.BBLoadGroupBox.Controls.Add(this.loadSerialNoLabel);
			this.BBLoadGroupBox.Controls.Add(this.loadModelNoText);
			this.BBLoadGroupBox.Controls.Add(this.loadSerialNoText);
			this.BBLoadGroupBox.Location = new System.Drawing.Point(34, 56);
			this.BBLoadGroupBox.Name = "BBLoadGroupBox";
			this.BBLoadGroupBox.Size = new System.Drawing.Size(415, 113);
			this.BBLoadGroupBox.TabIndex = 1;
			this.BBLoadGroupBox.TabStop = false;
			this.BBLoadGroupBox.Text = "BB Load";
			// 
			// loadViewS1PButton
			// 
			this.loadViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.loadViewS1PButton.Name = "loadViewS1PButton";
			this.loadViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.loadViewS1PButton.TabIndex = 3;
			this.loadViewS1PButton.Text = "View S1P file";
			this.loadViewS1PButton.UseVisualStyleBackColor = true;
			this.loadViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// loadModelNoLabel
			// 
			this.loadModelNoLabel.AutoSize = true;
			this.loadModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.loadModelNoLabel.Name = "loadModelNoLabel";
			this.loadModelNoLabel.Size = new System.Drawing.Size(89, 13);
			this.loadModelNoLabel.TabIndex = 0;
			this.loadModelNoLabel.Text = "Load Model No : ";
			// 
			// loadSerialNoLabel
			// 
			this.loadSerialNoLabel.AutoSize = true;
			this.loadSerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.loadSerialNoLabel.Name = "loadSerialNoLabel";
			this.loadSerialNoLabel.Size = new System.Drawing.Size(89, 13);
			this.loadSerialNoLabel.TabIndex = 0;
			this.loadSerialNoLabel.Text = "Load Serial No  : ";
			// 
			// loadModelNoText
			// 
			this.loadModelNoText.Location = new System.Drawing.Point(147, 28);
			this.loadModelNoText.Name = "loadModelNoText";
			this.loadModelNoText.ReadOnly = true;
			this.loadModelNoText.Size = new System.Drawing.Size(240, 20);
			this.loadModelNoText.TabIndex = 1;
			this.loadModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// loadSerialNoText
			// 
			this.loadSerialNoText.Location = new System.Drawing.Point(147, 54);
			this.loadSerialNoText.Name = "loadSerialNoText";
			this.loadSerialNoText.ReadOnly = true;
			this.loadSerialNoText.Size = new System.Drawing.Size(240, 20);
			this.loadSerialNoText.TabIndex = 2;
			this.loadSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// connectorLabelLabel
			// 
			this.connectorLabelLabel.AutoSize = true;
			this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.connectorLabelLabel.Location = new System.Drawing.Point(236, 14);
			this.connectorLabelLabel.Name = "connectorLabelLabel";
			this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
			this.connectorLabelLabel.TabIndex = 0;
			this.connectorLabelLabel.Text = "Standard Label";
			// 
			// connectorLabelPE
			// 
			this.connectorLabelPE.Location = new System.Drawing.Point(321, 11);
			this.connectorLabelPE.Name = "connectorLabelPE";
			this.connectorLabelPE.ReadOnly = true;
			this.connectorLabelPE.Size = new System.Drawing.Size(128, 20);
			this.connectorLabelPE.TabIndex = 15;
			this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// solxOpenGroupBox
			// 
			this.solxOpenGroupBox.Controls.Add(this.solxOpenViewS1PButton);
			this.solxOpenGroupBox.Controls.Add(this.solxOpenModelNoLabel);
			this.solxOpenGroupBox.Controls.Add(this.solxOpenSerialNoLabel);
			this.solxOpenGroupBox.Controls.Add(this.solxOpenModelNoText);
			this.solxOpenGroupBox.Controls.Add(this.solxOpenSerialNoText);
			this.solxOpenGroupBox.Location = new System.Drawing.Point(34, 296);
			this.solxOpenGroupBox.Name = "solxOpenGroupBox";
			this.solxOpenGroupBox.Size = new System.Drawing.Size(415, 113);
			this.solxOpenGroupBox.TabIndex = 4;
			this.solxOpenGroupBox.TabStop = false;
			this.solxOpenGroupBox.Text = "Open";
			// 
			// solxOpenViewS1PButton
			// 
			this.solxOpenViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.solxOpenViewS1PButton.Name = "solxOpenViewS1PButton";
			this.solxOpenViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.solxOpenViewS1PButton.TabIndex = 12;
			this.solxOpenViewS1PButton.Text = "View S1P file";
			this.solxOpenViewS1PButton.UseVisualStyleBackColor = true;
			this.solxOpenViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssstShort3GroupBox
			// 
			this.ssstShort3GroupBox.Controls.Add(this.ssstShort3ViewS1PButton);
			this.ssstShort3GroupBox.Controls.Add(this.ssstShort3ModelNoLabel);
			this.ssstShort3GroupBox.Controls.Add(this.ssstShort3SerialNoLabel);
			this.ssstShort3GroupBox.Controls.Add(this.ssstShort3ModelNoText);
			this.ssstShort3GroupBox.Controls.Add(this.ssstShort3SerialNoText);
			this.ssstShort3GroupBox.Location = new System.Drawing.Point(34, 296);
			this.ssstShort3GroupBox.Name = "ssstShort3GroupBox";
			this.ssstShort3GroupBox.Size = new System.Drawing.Size(415, 113);
			this.ssstShort3GroupBox.TabIndex = 6;
			this.ssstShort3GroupBox.TabStop = false;
			this.ssstShort3GroupBox.Text = "Offset Short 3";
			// 
			// ssstShort3ViewS1PButton
			// 
			this.ssstShort3ViewS1PButton.Location = new System.Drawing.Point(274, 80);
			this.ssstShort3ViewS1PButton.Name = "ssstShort3ViewS1PButton";
			this.ssstShort3ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ssstShort3ViewS1PButton.TabIndex = 3;
			this.ssstShort3ViewS1PButton.Text = "View S1P file";
			this.ssstShort3ViewS1PButton.UseVisualStyleBackColor = true;
			this.ssstShort3ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ssstShort3ModelNoLabel
			// 
			this.ssstShort3ModelNoLabel.AutoSize = true;
			this.ssstShort3ModelNoLabel.Location = new System.Drawing.Point(15, 29);
			this.ssstShort3ModelNoLabel.Name = "ssstShort3ModelNoLabel";
			this.ssstShort3ModelNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort3ModelNoLabel.TabIndex = 0;
			this.ssstShort3ModelNoLabel.Text = "Offset Short 3 Model No : ";
			// 
			// ssstShort3SerialNoLabel
			// 
			this.ssstShort3SerialNoLabel.AutoSize = true;
			this.ssstShort3SerialNoLabel.Location = new System.Drawing.Point(15, 58);
			this.ssstShort3SerialNoLabel.Name = "ssstShort3SerialNoLabel";
			this.ssstShort3SerialNoLabel.Size = new System.Drawing.Size(130, 13);
			this.ssstShort3SerialNoLabel.TabIndex = 0;
			this.ssstShort3SerialNoLabel.Text = "Offset Short 3 Serial No  : ";
			// 
			// ssstShort3ModelNoText
			// 
			this.ssstShort3ModelNoText.Location = new System.Drawing.Point(147, 28);
			this.ssstShort3ModelNoText.Name = "ssstShort3ModelNoText";
			this.ssstShort3ModelNoText.ReadOnly = true;
			this.ssstShort3ModelNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort3ModelNoText.TabIndex = 1;
			this.ssstShort3ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ssstShort3SerialNoText
			// 
			this.ssstShort3SerialNoText.Location = new System.Drawing.Point(147, 54);
			this.ssstShort3SerialNoText.Name = "ssstShort3SerialNoText";
			this.ssstShort3SerialNoText.ReadOnly = true;
			this.ssstShort3SerialNoText.Size = new System.Drawing.Size(240, 20);
			this.ssstShort3SerialNoText.TabIndex = 2;
			this.ssstShort3SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(203, 415);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 15;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// StandardInfoLstOffsetShortDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(505, 478);
			this.DialogName = "StandardInfoLstDlg";
			this.Name = "StandardInfoLstOffsetShortDlg";
			this.Text = "Standard Info ";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.solxShortGroupBox.ResumeLayout(false);
			this.solxShortGroupBox.PerformLayout();
			this.ssltShort2GroupBox.ResumeLayout(false);
			this.ssltShort2GroupBox.PerformLayout();
			this.ssltShort1GroupBox.ResumeLayout(false);
			this.ssltShort1GroupBox.PerformLayout();
			this.ssstShort2GroupBox.ResumeLayout(false);
			this.ssstShort2GroupBox.PerformLayout();
			this.ssstShort1GroupBox.ResumeLayout(false);
			this.ssstShort1GroupBox.PerformLayout();
			this.BBLoadGroupBox.ResumeLayout(false);
			this.BBLoadGroupBox.PerformLayout();
			this.solxOpenGroupBox.ResumeLayout(false);
			this.solxOpenGroupBox.PerformLayout();
			this.ssstShort3GroupBox.ResumeLayout(false);
			this.ssstShort3GroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
