/*
 * Lets the user edit a user-defined broadband calibration standard set: a broadband load, an open,
 * a zero-length short and three offset shorts. Each of these can be given either as circuit-model
 * coefficients or as an S1P file. When events are subscribed, the dialog picks the male or female
 * model of the selected coax kit. It fills the boxes by scaling model values into display units
 * and copies each committed S1P name into a temporary field that the file buttons read and write.
 * Radio buttons switch each standard between circuit and file mode, which toggles its controls and
 * the model's UseS1PData flag. OK checks that file-mode standards have a file, copies those files
 * into the data folder, checks a changed label, then writes the boxes back with the inverse
 * scaling and closes. Handlers route by control Name strings, so renaming a designer control needs
 * matching switch cases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class UserDefineBroadbandCalDlg : BaseCalKitDialogControl
	{
		/// <summary>
		/// Key for the coax kit whose model is edited; GetModel maps it through
		/// HelperClass.GetAppropriateConnectorId before indexing BroadbandCalCoaxKits.
		/// </summary>
		private CalKitConst.BroadbandCalConnectorId connectorId = CalKitConst.BroadbandCalConnectorId.notDefined;

		private ConnectorSex connectorSex = ConnectorSex.male;							// add the Gender

		/// <summary>
		/// Male or female model of the selected kit, set by GetModel; it stays null until then, so
		/// the Open, Short, LoadModel and Short1–3 properties throw if read earlier.
		/// </summary>
		private IBroadbandCalRefModel model;
		/// <summary>
		/// One UI bundle per short type, built once in the constructor so the four shorts can share
		/// DefineShort and the update loop; each bundle's Model is set later by AssignShortModels.
		/// </summary>
		private IDictionary<BroadbandShortType, IShortUIObjects> shortsUIObjects = null;

		/// <summary>
		/// Label shown when the form was filled, with a trailing "(M)" or "(F)" cut off;
		/// applyButton_Click compares it with tempLabel to decide whether the label needs
		/// validating.
		/// </summary>
		private string oldLabel;
		/// <summary>
		/// Label taken from the box on OK, trimmed for microstrip and stripline lines;
		/// ValidateLabel writes it to the kit.
		/// </summary>
		private string tempLabel;

		IPolyload polyLoad2 = null;
		/// <summary>
		/// Wrapper around LoadModel, rebuilt on every InitializeThisForm and passed to the
		/// polynomial-terms dialog, which updates it on OK.
		/// </summary>
		IPolyload polyLoad1 = null;
		
		/// <summary>
		/// Polynomial-terms dialog last opened for the load; InitializeThisForm resets it to null,
		/// and UpdateLoad1Model copies higher-order terms only when it is set.
		/// </summary>
		PolynomialLoadTerms dlg1 = null;
		PolynomialLoadTerms dlg2 = null;

		#region Designer controls
		private System.ComponentModel.IContainer components = null;									// Required by designer

		protected System.Windows.Forms.Label ShortLossFreqLabel;
		protected System.Windows.Forms.NumericUpDown ShortLossFreqPE;
		protected System.Windows.Forms.Label ShortLineLossLabel;
		protected System.Windows.Forms.NumericUpDown ShortLineLossPE;
		protected System.Windows.Forms.GroupBox ShortGroupBox;
		protected System.Windows.Forms.Label ShortInductance3Label;
		protected System.Windows.Forms.Label ShortInductance2Label;
		protected System.Windows.Forms.Label ShortInductance1Label;
		protected System.Windows.Forms.Label ShortInductance0Label;
		protected System.Windows.Forms.GroupBox BroadbandLoadGroupBox;
		protected System.Windows.Forms.Label note1;
		internal System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
		protected System.Windows.Forms.GroupBox BBLoad1GroupBox;
		protected System.Windows.Forms.Label Load1LineLengthLabel;
		protected System.Windows.Forms.Label Load1CapacitanceLabel;
		protected System.Windows.Forms.Label Load1Inductance0Label;
		protected System.Windows.Forms.Label Load1ImpedanceLabel;
		protected System.Windows.Forms.Label Load1ResistanceLabel;

		protected System.Windows.Forms.Label connectorLabelLabel;
		protected System.Windows.Forms.MaskedTextBox connectorLabelPE;
		protected System.Windows.Forms.Button cancelButton;
		protected System.Windows.Forms.Button applyButton;
		protected System.Windows.Forms.Label note3;
		protected System.Windows.Forms.Label ShortOffsetLengthLabel;
		protected System.Windows.Forms.Button Load1LoadS1PButton;
		protected System.Windows.Forms.Button Load1ViewS1PButton;
		protected System.Windows.Forms.GroupBox OpenGroupBox;
		protected System.Windows.Forms.Button OpenLoadS1PButton;
		protected System.Windows.Forms.Label OpenOffsetLengthLabel;
		protected System.Windows.Forms.Label OpenCapacitance3Label;
		protected System.Windows.Forms.Label OpenCapacitance2Label;
		protected System.Windows.Forms.Label OpenCapacitance1Label;
		protected System.Windows.Forms.Label OpenCapacitance0Label;
		protected System.Windows.Forms.Button ShortLoadS1PButton;
		protected System.Windows.Forms.RadioButton LoadLoad1FileRadioButton;
		protected System.Windows.Forms.RadioButton DefineLoad1RadioButton;
		protected System.Windows.Forms.RadioButton LoadShortFileRadioButton;
		protected System.Windows.Forms.RadioButton DefineShortRadioButton;
		protected System.Windows.Forms.RadioButton LoadOpenFileRadioButton;
		protected System.Windows.Forms.RadioButton DefineOpenRadioButton;
		
		private NumericTextBox Load1Inductance0PE;
		private NumericTextBox Load1LineLengthPE;
		private NumericTextBox Load1ImpedancePE;
		private NumericTextBox Load1CapacitancePE;
		private NumericTextBox OpenOffsetLengthPE;
		private NumericTextBox OpenCapacitance3PE;
		private NumericTextBox OpenCapacitance2PE;
		private NumericTextBox OpenCapacitance1PE;
		private NumericTextBox OpenCapacitance0PE;
		private NumericTextBox ShortOffsetLengthPE;
		private NumericTextBox ShortInductance3PE;
		private NumericTextBox ShortInductance2PE;
		private NumericTextBox ShortInductance1PE;
		private NumericTextBox ShortInductance0PE;
		private NumericTextBox Load1ResistancePE;

		protected System.Windows.Forms.PictureBox LoadPSToMMPictureBox;
		protected System.Windows.Forms.PictureBox OpenPSToMMPictureBox;
		protected System.Windows.Forms.PictureBox ShortPSToMMPictureBox;
		protected System.Windows.Forms.Label polynomialNote;
		protected System.Windows.Forms.Button EditPolyTermsLoad1;
		protected System.Windows.Forms.GroupBox Short3GroupBox;
		protected System.Windows.Forms.PictureBox Short3PSToMMPictureBox;
		private NumericTextBox Short3OffsetLengthPE;
		private NumericTextBox Short3Inductance3PE;
		private NumericTextBox Short3Inductance2PE;
		private NumericTextBox Short3Inductance1PE;
		private NumericTextBox Short3Inductance0PE;
		protected System.Windows.Forms.RadioButton LoadShort3FileRadioButton;
		protected System.Windows.Forms.RadioButton DefineShort3RadioButton;
		protected System.Windows.Forms.Button Short3LoadS1PButton;
		protected System.Windows.Forms.Label Short3OffsetLengthLabel;
		protected System.Windows.Forms.Label Short3Inductance3Label;
		protected System.Windows.Forms.Label Short3Inductance2Label;
		protected System.Windows.Forms.Label Short3Inductance1Label;
		protected System.Windows.Forms.Label Short3Inductance0Label;
		protected System.Windows.Forms.GroupBox Short2GroupBox;
		protected System.Windows.Forms.PictureBox Short2PSToMMPictureBox;
		private NumericTextBox Short2OffsetLengthPE;
		private NumericTextBox Short2Inductance3PE;
		private NumericTextBox Short2Inductance2PE;
		private NumericTextBox Short2Inductance1PE;
		private NumericTextBox Short2Inductance0PE;
		protected System.Windows.Forms.RadioButton LoadShort2FileRadioButton;
		protected System.Windows.Forms.RadioButton DefineShort2RadioButton;
		protected System.Windows.Forms.Button Short2LoadS1PButton;
		protected System.Windows.Forms.Label Short2OffsetLengthLabel;
		protected System.Windows.Forms.Label Short2Inductance3Label;
		protected System.Windows.Forms.Label Short2Inductance2Label;
		protected System.Windows.Forms.Label Short2Inductance1Label;
		protected System.Windows.Forms.Label Short2Inductance0Label;
		protected System.Windows.Forms.GroupBox Short1GroupBox;
		protected System.Windows.Forms.PictureBox Short1PSToMMPictureBox;
		private NumericTextBox Short1OffsetLengthPE;
		private NumericTextBox Short1Inductance3PE;
		private NumericTextBox Short1Inductance2PE;
		private NumericTextBox Short1Inductance1PE;
		private NumericTextBox Short1Inductance0PE;
		protected System.Windows.Forms.RadioButton LoadShort1FileRadioButton;
		protected System.Windows.Forms.RadioButton DefineShort1RadioButton;
		protected System.Windows.Forms.Button Short1LoadS1PButton;
		protected System.Windows.Forms.Label Short1OffsetLengthLabel;
		protected System.Windows.Forms.Label Short1Inductance3Label;
		protected System.Windows.Forms.Label Short1Inductance2Label;
		protected System.Windows.Forms.Label Short1Inductance1Label;
		protected System.Windows.Forms.Label Short1Inductance0Label;
		protected System.Windows.Forms.Button OpenViewS1PButton;
		protected System.Windows.Forms.Button ShortViewS1PButton;
		protected System.Windows.Forms.Button Short3ViewS1PButton;
		protected System.Windows.Forms.Button Short2ViewS1PButton;
		protected System.Windows.Forms.Button Short1ViewS1PButton;
		protected System.Windows.Forms.Label OpenLossFreqLabel;
		protected System.Windows.Forms.NumericUpDown OpenLossFreqPE;
		protected System.Windows.Forms.Label OpenLineLossLabel;
		protected System.Windows.Forms.NumericUpDown OpenLineLossPE;
		protected System.Windows.Forms.Label OffsetShort1LossFreqLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort1LossFreqPE;
		protected System.Windows.Forms.Label OffsetShort1LineLossLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort1LineLossPE;
		protected System.Windows.Forms.Label OffsetShort3LossFreqLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort3LossFreqPE;
		protected System.Windows.Forms.Label OffsetShort3LineLossLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort3LineLossPE;
		protected System.Windows.Forms.Label OffsetShort2LossFreqLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort2LossFreqPE;
		protected System.Windows.Forms.Label OffsetShort2LineLossLabel;
		protected System.Windows.Forms.NumericUpDown OffsetShort2LineLossPE;

		internal IPolyload PolyLoad2
		{
			get
			{
				return polyLoad2;
			}
			set
			{
				polyLoad2 = value;
			}
		}
		internal IPolyload PolyLoad1
		{
			get
			{
				return polyLoad1;
			}

			set
			{
				polyLoad1 = value;
			}
		}
		private PolynomialLoadTerms PolyLoad1Dlg
		{
			get 
			{
				return dlg1;

			}
			set
			{
				dlg1 = value;
			}
		}
		private PolynomialLoadTerms PolyLoad2Dlg
		{
			get
			{
				return dlg2;
			}

			set
			{
				dlg2 = value;
			}
		}

		#endregion designer controls

		#region Event Handlers

		/// <summary>
		/// Every "Load S1P file" button is wired here; the base class opens the file dialog and
		/// reports the chosen name back through TempSaveSelectedS1PFileName.
		/// </summary>
		protected void LaunchedS1PButton_Click(object sender, System.EventArgs e)
		{
			LaunchSXPFileOpenDialog(sender, e);
		}

		/// <summary>
		/// Stores the picked file only in the standard's temporary field, matched by the sending
		/// button's Name; the committed S1PFileName changes only on OK, so Cancel leaves it
		/// untouched. An unknown name is ignored.
		/// </summary>
		protected override void TempSaveSelectedS1PFileName(object sender, string strFileName)
		{
			string senderName = ((Button)sender).Name;
			switch ( senderName )
			{
				case "Load1LoadS1PButton":
					LoadModel.S1PTempFileName = strFileName;
					break;
				case "OpenLoadS1PButton":
					Open.S1PTempFileName = strFileName;
					break;
				case "ShortLoadS1PButton":
					Short.S1PTempFileName = strFileName;
					break;
				case "Short1LoadS1PButton":
					Short1.S1PTempFileName = strFileName;
					break;
				case "Short2LoadS1PButton":
					Short2.S1PTempFileName = strFileName;
					break;
				case "Short3LoadS1PButton":
					Short3.S1PTempFileName = strFileName;
					break;
				default:
					break;
			}
		}
		#endregion

		#region creational methods 
		/// <summary>
		/// These helpers copy designer control references into a short's UI bundle so later code
		/// can reach them through the interface instead of by field name.
		/// </summary>
		private void AssignShortInductance0(IShortUIObjects shortUI, Label lo, NumericTextBox editBox)
		{
			shortUI.Inductance0Label = lo;
			shortUI.Inductance0PE = editBox;
		}
		private void AssignShortInductance1(IShortUIObjects shortUI, Label lo, NumericTextBox editBox)
		{
			shortUI.Inductance1Label = lo;
			shortUI.Inductance1PE = editBox;
		}
		private void AssignShortInductance2(IShortUIObjects shortUI, Label lo, NumericTextBox editBox)
		{
			shortUI.Inductance2Label = lo;
			shortUI.Inductance2PE = editBox;
		}
		private void AssignShortInductance3(IShortUIObjects shortUI, Label lo, NumericTextBox editBox)
		{
			shortUI.Inductance3Label = lo;
			shortUI.Inductance3PE = editBox;
		}		
		private void AssignShortOffsetLength(IShortUIObjects shortUI, Label lo, NumericTextBox editBox)
		{
			shortUI.OffsetLengthLabel = lo;
			shortUI.OffsetLengthPE = editBox;
		}		
		private void AssignShortObjects(IShortUIObjects shortUI, RadioButton defineRadioButton, RadioButton loadShortFileRadioButton, PictureBox pBox, Button loadS1P, Button viewS1P)
		{
			shortUI.DefineRadioButton = defineRadioButton;
			shortUI.LoadShortFileRadioButton = loadShortFileRadioButton;
			shortUI.PsToMMPictureBox = pBox;
			shortUI.LoadS1PButton = loadS1P;
			shortUI.ViewS1PButton = viewS1P;
		}
		private void AssignShortModel(IShortUIObjects shortUI, IShortModel model)
		{
			shortUI.Model = model;
		}
		#endregion creational methods

		/// <summary>
		/// InitializeComponent must run first because every control field below is created there;
		/// model data is loaded later, when events are subscribed.
		/// </summary>
		public UserDefineBroadbandCalDlg()
		{
			InitializeComponent();

			// The code sets these two captions in place of the designer's "(Ohms)" text, using the
			// omega character.
			Load1ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
			Load1ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";

			// Must follow InitializeComponent, since the bundles capture references to controls
			// that only exist after it.
			CreateShortsObjects();
			
			// These override the designer's MaxLength of 9 for the offset-length boxes, allowing
			// up to 13 characters.
			ShortOffsetLengthPE.MaxLength = 13;
			OpenOffsetLengthPE.MaxLength = 13;

			Short1OffsetLengthPE.MaxLength = 13;
			Short2OffsetLengthPE.MaxLength = 13;
			Short3OffsetLengthPE.MaxLength = 13;

			// Enabled does not make the file buttons visible; the designer starts them hidden, and
			// DefineLoad1, DefineOpen and DefineShort set their Visible property from the mode.
			LoadLoad1FileRadioButton.Enabled = true;
			LoadOpenFileRadioButton.Enabled = true;
			LoadShortFileRadioButton.Enabled = true;
			LoadShort1FileRadioButton.Enabled = true;
			LoadShort2FileRadioButton.Enabled = true;
			LoadShort3FileRadioButton.Enabled = true;
			Load1LoadS1PButton.Enabled = true;
			OpenLoadS1PButton.Enabled = true;
			ShortLoadS1PButton.Enabled = true;
			Short1LoadS1PButton.Enabled = true;
			Short2LoadS1PButton.Enabled = true;
			Short3LoadS1PButton.Enabled = true;
			Load1ViewS1PButton.Enabled = true;
			OpenViewS1PButton.Enabled = true;
			ShortViewS1PButton.Enabled = true;
			Short1ViewS1PButton.Enabled = true;
			Short2ViewS1PButton.Enabled = true;
			Short3ViewS1PButton.Enabled = true;

		}

		/// <summary>
		/// Builds the four bundles for the zero-length short and offset shorts 1–3, each from its
		/// own group box's radio buttons, picture box, file buttons, labels and boxes.
		/// </summary>
		private void CreateShortsObjects()
		{
			shortsUIObjects = new Dictionary<BroadbandShortType, IShortUIObjects>();
			IShortUIObjects zeroLengthShortUI = new ShortUIObjects();
			AssignShortObjects(zeroLengthShortUI, DefineShortRadioButton, LoadShortFileRadioButton, ShortPSToMMPictureBox, ShortLoadS1PButton, ShortViewS1PButton);
			AssignShortOffsetLength(zeroLengthShortUI, ShortOffsetLengthLabel, ShortOffsetLengthPE);
			AssignShortInductance0(zeroLengthShortUI, ShortInductance0Label, ShortInductance0PE);
			AssignShortInductance1(zeroLengthShortUI, ShortInductance1Label, ShortInductance1PE);
			AssignShortInductance2(zeroLengthShortUI, ShortInductance2Label, ShortInductance2PE);
			AssignShortInductance3(zeroLengthShortUI, ShortInductance3Label, ShortInductance3PE);
			
			shortsUIObjects.Add(BroadbandShortType.zeroLength, zeroLengthShortUI);

			IShortUIObjects offsetShort1UI = new ShortUIObjects();
			AssignShortObjects(offsetShort1UI, DefineShort1RadioButton, LoadShort1FileRadioButton, Short1PSToMMPictureBox, Short1LoadS1PButton, Short1ViewS1PButton);
			AssignShortOffsetLength(offsetShort1UI, Short1OffsetLengthLabel, Short1OffsetLengthPE);
			AssignShortInductance0(offsetShort1UI, Short1Inductance0Label, Short1Inductance0PE);
			AssignShortInductance1(offsetShort1UI, Short1Inductance1Label, Short1Inductance1PE);
			AssignShortInductance2(offsetShort1UI, Short1Inductance2Label, Short1Inductance2PE);
			AssignShortInductance3(offsetShort1UI, Short1Inductance3Label, Short1Inductance3PE);
			shortsUIObjects.Add(BroadbandShortType.offsetShort1, offsetShort1UI);

			IShortUIObjects offsetShort2UI = new ShortUIObjects();
			AssignShortObjects(offsetShort2UI, DefineShort2RadioButton, LoadShort2FileRadioButton, Short2PSToMMPictureBox, Short2LoadS1PButton, Short2ViewS1PButton);
			AssignShortOffsetLength(offsetShort2UI, Short2OffsetLengthLabel, Short2OffsetLengthPE);
			AssignShortInductance0(offsetShort2UI, Short2Inductance0Label, Short2Inductance0PE);
			AssignShortInductance1(offsetShort2UI, Short2Inductance1Label, Short2Inductance1PE);
			AssignShortInductance2(offsetShort2UI, Short2Inductance2Label, Short2Inductance2PE);
			AssignShortInductance3(offsetShort2UI, Short2Inductance3Label, Short2Inductance3PE);
			shortsUIObjects.Add(BroadbandShortType.offsetShort2, offsetShort2UI);

			IShortUIObjects offsetShort3UI = new ShortUIObjects();
			AssignShortObjects(offsetShort3UI, DefineShort3RadioButton, LoadShort3FileRadioButton, Short3PSToMMPictureBox, Short3LoadS1PButton, Short3ViewS1PButton); 
			AssignShortOffsetLength(offsetShort3UI, Short3OffsetLengthLabel, Short3OffsetLengthPE);
			AssignShortInductance0(offsetShort3UI, Short3Inductance0Label, Short3Inductance0PE);
			AssignShortInductance1(offsetShort3UI, Short3Inductance1Label, Short3Inductance1PE);
			AssignShortInductance2(offsetShort3UI, Short3Inductance2Label, Short3Inductance2PE);
			AssignShortInductance3(offsetShort3UI, Short3Inductance3Label, Short3Inductance3PE);
			
			shortsUIObjects.Add(BroadbandShortType.offsetShort3, offsetShort3UI);
		}

		/// <summary>
		/// The list is read by position and must follow the order built in applyButton_Click: 0
		/// Short, 1 Open, 2 Load, 3 Short1, 4 Short2, 5 Short3. For each entry in file mode, it
		/// copies the file locally and commits the copy's path as the standard's S1PFileName.
		/// </summary>
		protected bool LoadS1PDataIntoTheAppropriateCalStandard(List<IS1PAttribute> s1pItems)
		{
			bool success = true;
			try
			{
				string strTargetFileName = String.Empty;
				string strKitLabel = String.Empty;

				// The label currently in the box forms the prefix of every copied file name.
				strKitLabel = GetLabel();

				// Short
				if (s1pItems[0].IsS1PUse)
				{
					// The zero-length short uses the literal "Short", the others the
					// CalMeasurementType name; with label "Kit A" this gives "Kit A_Short.s1p",
					// "Kit A_Open.s1p" and so on.
					CreateLocalS1PCopy(s1pItems[0].FileName, strKitLabel, "Short", out strTargetFileName);
					Short.S1PFileName = strTargetFileName;
				}

				// Open
				if (s1pItems[1].IsS1PUse)
				{
					CreateLocalS1PCopy(s1pItems[1].FileName, strKitLabel, CalMeasurementType.Open.ToString(), out strTargetFileName);
					Open.S1PFileName = strTargetFileName;
				}

				// BB Load 1
				if (s1pItems[2].IsS1PUse)
				{
					CreateLocalS1PCopy(s1pItems[2].FileName, strKitLabel, CalMeasurementType.Load.ToString(), out strTargetFileName);
					LoadModel.S1PFileName = strTargetFileName;
				}


				// Short 1
				if (s1pItems[3].IsS1PUse)
				{
					CreateLocalS1PCopy(s1pItems[3].FileName, strKitLabel, CalMeasurementType.ShortS1.ToString(), out strTargetFileName);
					Short1.S1PFileName = strTargetFileName;
				}

				// Short 2
				if (s1pItems[4].IsS1PUse)
				{
					CreateLocalS1PCopy(s1pItems[4].FileName, strKitLabel, CalMeasurementType.ShortS2.ToString(), out strTargetFileName);
					Short2.S1PFileName = strTargetFileName;
				}

				// Short 3
				if (s1pItems[5].IsS1PUse)
				{
					CreateLocalS1PCopy(s1pItems[5].FileName, strKitLabel, CalMeasurementType.ShortS3.ToString(), out strTargetFileName);
					Short3.S1PFileName = strTargetFileName;
				}

				// Standards earlier in the list keep their committed paths even when a later copy
				// throws.
				return success;
			}
			catch (Exception ex)
			{
				// Any failure, such as File.Copy throwing, stops the remaining standards, shows
				// the message and returns false, so applyButton_Click skips the label check and
				// update.
				success = false;
				MessageBox.Show(ex.Message, "Error loading S1P File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return success;
			}

		}

		/// <summary>
		/// Builds "&lt;label&gt;_&lt;standard&gt;.s1p"; for example, label "Kit A" and standard
		/// "Load" give "Kit A_Load.s1p".
		/// </summary>
		private void GetS1PFileName(string stdName, string strLabel, out string strFileName)
		{
			strFileName = String.Empty;
			strFileName = strLabel + "_" + stdName + ".s1p";
		}

		/// <summary>
		/// Returns the committed file name for the standard whose load button sent the event; an
		/// unknown button Name gives an empty string.
		/// </summary>
		protected override string GetNameOfLoadedS1PFile(object sender)
		{
			string strS1PFileName = String.Empty;
			string name = ((Button)sender).Name;
			switch ( name )
			{
				case "Load1LoadS1PButton":
					strS1PFileName = LoadModel.S1PFileName;
					break;
				case "ShortLoadS1PButton":
					strS1PFileName = Short.S1PFileName;
					break;
				case "OpenLoadS1PButton":
					strS1PFileName = Open.S1PFileName;
					break;
				case "Short1LoadS1PButton":
					strS1PFileName = Short1.S1PFileName;
					break;
				case "Short2LoadS1PButton":
					strS1PFileName = Short2.S1PFileName;
					break;
				case "Short3LoadS1PButton":
					strS1PFileName = Short3.S1PFileName;
					break;
				default:
					break;
			}
			return strS1PFileName;
		}

		/// <summary>
		/// Copies a chosen S1P file into the standards folder under a label-based name and returns
		/// the new path; an empty source path returns an empty target and copies nothing.
		/// </summary>
		protected virtual void CreateLocalS1PCopy(string strFileName, string strLabel, string calStandard, out string strTargetFileName)
		{
			strTargetFileName = String.Empty;

			// Path emptiness is judged by HelperClass, so a blank name in file mode leaves the
			// standard without a target path.
			if (!HelperClass.CheckIfFilePathIsEmpty(strFileName))
			{
				string strLocalS1PFileName;

				// The target folder sits under the system default data path and is created on
				// first use.
				string strStandardsDir = SystemControl.SystemPath.DefaultData + @"\Data\S1PFiles\";
				if (!Directory.Exists(strStandardsDir))
					Directory.CreateDirectory(strStandardsDir);

				GetS1PFileName(calStandard, strLabel, out strLocalS1PFileName);

				string strS1PFilePath = strStandardsDir + strLocalS1PFileName;

				// When the chosen file already is the local copy, as on a second OK without a new
				// pick, the copy is skipped and the same path is returned.
				if (strS1PFilePath != strFileName)
				{
					try
					{
						// An existing target is removed first because File.Copy without an
						// overwrite flag throws if the destination exists; a failed delete is only
						// logged, and the copy then fails.
						HelperClass.DeleteFile(strS1PFilePath);
					}
					catch (Exception ex)
					{
						WriteErrorToEventLog("Exception caught when Deleting file in CreateLocalS1PCopy.", ex);
					}

					// An exception here propagates to LoadS1PDataIntoTheAppropriateCalStandard,
					// which reports it.
					File.Copy(strFileName, strS1PFilePath);
				}

				// The returned path is the local copy, not the user's original file.
				strTargetFileName = strS1PFilePath;
			}
		}
		
		#region Properties
		public CalKitConst.BroadbandCalConnectorId ConnectorId
		{
			get { return connectorId; }
			set { connectorId = value; }
		}

		public ConnectorSex Sex // add the Gender for the Connector
		{
			get { return connectorSex; }
			set { connectorSex = value; }
		}

		/// <summary>
		/// These read through model on every call, so they always reflect whichever male or female
		/// model GetModel last chose.
		/// </summary>
		public IOpenModel Open
		{
			get { return model.OpenModel; }
		}
		public IShortModel Short
		{
			get { return model.ShortModel; }
		}
		public ILoadModel LoadModel
		{
			get { return model.LoadModel; }
		}

		/// <summary>
		/// Offset shorts 1–3 are entries 0–2 of ShortsModel.
		/// </summary>
		public IShortModel Short1
		{
			get { return model.ShortsModel[0]; }
		}
		public IShortModel Short2
		{
			get { return model.ShortsModel[1]; }
		}
		public IShortModel Short3
		{
			get { return model.ShortsModel[2]; }
		}
		#endregion properties

		/// <summary>
		/// Chooses the male or female model of the kit for ConnectorId by Sex; Sex and ConnectorId
		/// must be set before the form initialises.
		/// </summary>
		private void GetModel()
		{
			if (Sex == ConnectorSex.male)	// add the Gender for the Connector
			{
				model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[HelperClass.
					GetAppropriateConnectorId(ConnectorId)].MaleModel;
			}
			else
			{
				model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[HelperClass.
					GetAppropriateConnectorId(ConnectorId)].FemaleModel;
			}			
			// Rebinds the short bundles so their Model points at the newly chosen model's shorts.
			AssignShortModels();	
		}

		/// <summary>
		/// Only Model is set per bundle; the control references were fixed in CreateShortsObjects.
		/// </summary>
		private void AssignShortModels()
		{
			shortsUIObjects[BroadbandShortType.zeroLength].Model = Short;
			shortsUIObjects[BroadbandShortType.offsetShort1].Model = Short1;
			shortsUIObjects[BroadbandShortType.offsetShort2].Model = Short2;
			shortsUIObjects[BroadbandShortType.offsetShort3].Model = Short3;
        }

		/// <summary>
		/// Each subscribe reloads the form from the model, discarding unsaved edits from an earlier
		/// showing; unsubscribing only defers to the base.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				InitializeThisForm();
			}
		}
		
		/// <summary>
		/// Fills every box from the current model and sets each standard's mode; GetModel must come
		/// first because everything after reads through model.
		/// </summary>
		protected void InitializeThisForm() 
		{
			// Dropping the old dialogs means UpdateLoad1Model leaves higher-order load terms
			// unchanged unless the polynomial dialog is opened again.
			PolyLoad1Dlg = null;
			PolyLoad2Dlg = null;
			GetModel();

			

			// Setting Checked raises CheckedChanged only when the state actually changes, so the
			// explicit DefineLoad1 and DefineOpen calls below sync visibility and UseS1PData in
			// every case.
			if (LoadModel.IsLoadS1P)
			{
				LoadLoad1FileRadioButton.Checked = true;
			}
			else
			{
				DefineLoad1RadioButton.Checked = true;
			}

			if (Short.IsLoadS1P)
			{
				LoadShortFileRadioButton.Checked = true;
			}
			else
			{
				DefineShortRadioButton.Checked = true;
			}

			if (Open.IsLoadS1P)
			{
				LoadOpenFileRadioButton.Checked = true;
			}
			else
			{
				DefineOpenRadioButton.Checked = true;
			}


			// Both calls write UseS1PData to the models right away, so filling the form already
			// changes that flag.
			DefineLoad1(DefineLoad1RadioButton.Checked);
			DefineOpen(DefineOpenRadioButton.Checked);
			
			Load1ResistancePE.Text = LoadModel.Resistance.ToString();
			Load1ImpedancePE.Text = LoadModel.LineImped.ToString();	
			double cap = LoadModel.Capacitance;
			double len = LoadModel.Length;
			double ind = LoadModel.Inductance0;
			// Values are shown in the units the labels name; for example, a capacitance of 1.2e-15
			// shows as 1.2 in the "C0 (e-15)" box, and a length of 0.0025 shows as 2.5 in the
			// "(mm)" box.
			Load1CapacitancePE.Text = Convert.ToString(cap * 1e15);
			Load1LineLengthPE.Text = Convert.ToString(len * 1e3);
			Load1Inductance0PE.Text = Convert.ToString(ind * 1e12);


			// A fresh wrapper per load, so polynomial edits start from the model's current values.
			polyLoad1 = new PolyLoad(LoadModel);
			// Open Standard
			double c0 = Open.Capacitance0;
			double c1 = Open.Capacitance1;
			double c2 = Open.Capacitance2;
			double c3 = Open.Capacitance3;
			double ln = Open.Length;
			OpenCapacitance0PE.Text = Convert.ToString(c0 * 1e15);
			// Each exponent matches its label: C1 (e-27), C2 (e-36) and C3 (e-45); UpdateOpenModel
			// divides by the same factors.
			OpenCapacitance1PE.Text = Convert.ToString(c1 * 1e27);
			OpenCapacitance2PE.Text = Convert.ToString(c2 * 1e36);
			OpenCapacitance3PE.Text = Convert.ToString(c3 * 1e45);
			OpenOffsetLengthPE.Text = Convert.ToString(ln * 1e3);
			double loss = Open.LossModel.LineLoss;
			double freq = Open.LossModel.RefFrequency;
			// Loss is shown at one-thousandth of the stored value and frequency in GHz; for
			// example, a stored 50 shows as 0.05 and 2.5e9 shows as 2.5.
			OpenLineLossPE.Text = Convert.ToString(loss / 1.0e3);
			OpenLossFreqPE.Text = Convert.ToString(freq / 1.0e9);

			loss = Short.LossModel.LineLoss;
			freq = Short.LossModel.RefFrequency;
			ShortLineLossPE.Text = Convert.ToString(loss / 1.0e3);
			ShortLossFreqPE.Text = Convert.ToString(freq / 1.0e9);

			loss = Short1.LossModel.LineLoss;
			freq = Short1.LossModel.RefFrequency;
			OffsetShort1LineLossPE.Text = Convert.ToString(loss / 1.0e3);
			OffsetShort1LossFreqPE.Text = Convert.ToString(freq / 1.0e9);

			loss = Short2.LossModel.LineLoss;
			freq = Short2.LossModel.RefFrequency;
			OffsetShort2LineLossPE.Text = Convert.ToString(loss / 1.0e3);
			OffsetShort2LossFreqPE.Text = Convert.ToString(freq / 1.0e9);

			loss = Short3.LossModel.LineLoss;
			freq = Short3.LossModel.RefFrequency;
			OffsetShort3LineLossPE.Text = Convert.ToString(loss / 1.0e3);
			OffsetShort3LossFreqPE.Text = Convert.ToString(freq / 1.0e9);


			// The box gets the full label; only oldLabel loses its last three characters, so "User
			// Defined 1 (M)" becomes "User Defined 1 ", keeping the space.
			connectorLabelPE.Text = model.Label;
			oldLabel = connectorLabelPE.Text;
			if (oldLabel.EndsWith("(M)") || oldLabel.EndsWith("(F)"))
			{
				oldLabel = oldLabel.Remove(oldLabel.Length - 3);  //remove the last 3 character, M / F
			}
			// Each short's mode, visibility and coefficients are set the same way; the L exponents
			// (e-12, e-24, e-33, e-42) match the labels and the bundle's update.
			foreach (KeyValuePair<BroadbandShortType, IShortUIObjects> kvp in shortsUIObjects)
			{
				if (kvp.Value.Model.IsLoadS1P)
				{
					kvp.Value.LoadShortFileRadioButton.Checked = true;
				}
				else
				{
					kvp.Value.DefineRadioButton.Checked = true;
				}
				DefineShort(kvp.Value, kvp.Key);

				double lind0 = kvp.Value.Model.Inductance0;
				double lind1 = kvp.Value.Model.Inductance1;
				double lind2 = kvp.Value.Model.Inductance2;
				double lind3 = kvp.Value.Model.Inductance3;
				double ln1 = kvp.Value.Model.Length;

				kvp.Value.Inductance0PE.Text = Convert.ToString(lind0 * 1e12);
				kvp.Value.Inductance1PE.Text = Convert.ToString(lind1 * 1e24);
				kvp.Value.Inductance2PE.Text = Convert.ToString(lind2 * 1e33);
				kvp.Value.Inductance3PE.Text = Convert.ToString(lind3 * 1e42);
				kvp.Value.OffsetLengthPE.Text = Convert.ToString(ln1 * 1e3);

			}
	
			// Seeding the temporary names lets View show the committed file and lets OK resubmit
			// it when no new file is picked.
			Short.S1PTempFileName = Short.S1PFileName;
			LoadModel.S1PTempFileName = LoadModel.S1PFileName;
			Open.S1PTempFileName = Open.S1PFileName;
			Short1.S1PTempFileName = Short1.S1PFileName;
			Short2.S1PTempFileName = Short2.S1PFileName;
			Short3.S1PTempFileName = Short3.S1PFileName;	

			// The polynomial formula note is hidden only when all six standards are in file mode.
			note3.Visible = !IsAllLoadS1PSelected();
		}

		/// <summary>
		/// Supplies the raw box text, suffix included, as the file-name prefix in
		/// LoadS1PDataIntoTheAppropriateCalStandard.
		/// </summary>
		public string GetLabel()
		{
			return connectorLabelPE.Text;
		}

		#region Event Handlers

		/// <summary>
		/// The OK flow runs in order: check files, build the label, copy files, then either
		/// validate the label or commit directly. UpdateThisForm, reached by either route, sets
		/// DialogResult.OK and closes. Nothing happens when a file is missing.
		/// </summary>
		private void applyButton_Click(object sender, EventArgs e)
		{
			if (ValidateS1PFile())
			{
				// don't set tempLabel to connectorLabelPE.Text, since it will be validated with (M) attach in ValidateLabel() function, 
				// and the label will be attach with another "(M)".
				if (LineType == LineType.Microstrip || LineType == LineType.StripLine)
				{
					// Only microstrip and stripline labels lose a trailing "(M)" or "(F)"; other
					// line types keep the box text as is.
					if (connectorLabelPE.Text.EndsWith("(M)") || connectorLabelPE.Text.EndsWith("(F)"))
					{
						tempLabel = connectorLabelPE.Text.Remove(connectorLabelPE.Text.Length - 3);
					}
					else
					{
						tempLabel = connectorLabelPE.Text;
					}
				}
				else
				{
					tempLabel = connectorLabelPE.Text;
				}

				// The entries pair each standard's temporary file name with its file-mode radio
				// button, in the order the copier indexes.
				List<IS1PAttribute> s1pItems = new List<IS1PAttribute>();
				s1pItems.Add(new S1PAttribute(Short.S1PTempFileName, LoadShortFileRadioButton.Checked));				// Short
                s1pItems.Add(new S1PAttribute(Open.S1PTempFileName, LoadOpenFileRadioButton.Checked));					// Open
				s1pItems.Add(new S1PAttribute(LoadModel.S1PTempFileName, LoadLoad1FileRadioButton.Checked));			// Load 1
				s1pItems.Add(new S1PAttribute(Short1.S1PTempFileName, LoadShort1FileRadioButton.Checked));				// Short 1
				s1pItems.Add(new S1PAttribute(Short2.S1PTempFileName, LoadShort2FileRadioButton.Checked));				// Short 2
				s1pItems.Add(new S1PAttribute(Short3.S1PTempFileName, LoadShort3FileRadioButton.Checked));				// Short 3

				// File copies and committed S1PFileName updates happen before the label check, so
				// they remain even if ValidateLabel does not accept the label.
				if (LoadS1PDataIntoTheAppropriateCalStandard(s1pItems))
				{
					// An unchanged label skips the duplicate and blank checks and commits right
					// away.
					if (oldLabel != tempLabel)
					{
						ValidateLabel();
					}
					else
					{
						UpdateThisForm();
					}
				}

				// These are cleared only once the update above has accepted the dialog. A dialog
				// left open keeps its polynomial edits.
				if (DialogResult == DialogResult.OK)
				{
					PolyLoad1Dlg = null;
					PolyLoad2Dlg = null;

					PolyLoad1 = null;
					PolyLoad2 = null;
				}
			}
		}

		/// <summary>
		/// Reports every standard that is in file mode but has an empty temporary file name;
		/// circuit-mode standards are never checked.
		/// </summary>
		private bool ValidateS1PFile()
		{
			// Check whether any files were specified for models that requires S1P file.
			bool isOK = true;
			string model = String.Empty;

			// A standard fails only when its file radio button is checked and its temporary name
			// is empty as judged by HelperClass.
			bool isLoad1FileInvalid = LoadLoad1FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(LoadModel.S1PTempFileName);
			bool isShortFileInvalid = LoadShortFileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Short.S1PTempFileName);
			bool isOpenFileInvalid = LoadOpenFileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Open.S1PTempFileName);
			bool isShort1FileInvalid = LoadShort1FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Short1.S1PTempFileName);
			bool isShort2FileInvalid = LoadShort2FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Short2.S1PTempFileName);	
			bool isShort3FileInvalid = LoadShort3FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Short3.S1PTempFileName);

			if (isLoad1FileInvalid) { model = " Load,"; isOK = false; }
			if (isShortFileInvalid) { model += " Short,"; isOK = false; }
			if (isOpenFileInvalid) { model += " Open,"; isOK = false; }
			if (isShort1FileInvalid) { model += " Short1,"; isOK = false; }
			if (isShort2FileInvalid) { model += " Short2,"; isOK = false; }
			if (isShort3FileInvalid) { model += " Short3,"; isOK = false; }

			if (!isOK)
			{
				// Each name is added with a trailing comma; for example, Load and Open missing
				// give " Load, Open,", which becomes " Load, Open" and the message "Please load
				// valid S1P file for Load, Open Model."
				if (model[model.Length - 1].Equals(','))
				{
					model = model.Remove(model.Length - 1);
				}
				MessageBox.Show(@"Please load valid S1P file for" + model + " Model.", "Fail", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return isOK;
		}

		/// <summary>
		/// Commits a changed label only when it is neither a duplicate nor blank; otherwise nothing
		/// is saved and the dialog stays open.
		/// </summary>
		private void ValidateLabel()
		{
			// The duplicate check uses the trimmed tempLabel, while the blank check uses the raw
			// box text.
			if (!IsLabelDuplicated(tempLabel) && !IsLabelBlank(connectorLabelPE.Text))
			{
				// The label is stored on the kit entry itself, which is shared through
				// MTCalibrator.CalKitAccess.
				MTCalibrator.CalKitAccess.
					BroadbandCalCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].Label = tempLabel;
				ValueChangedEventArg arg = new ValueChangedEventArg(tempLabel);
				// Listeners receive the new label before the models are updated and the dialog
				// closes.
				OnValueChanged(arg);
				UpdateThisForm();
			}
		}

		/// <summary>
		/// Writes the form back to the models. File-mode standards only get IsLoadS1P set and keep
		/// their circuit values, while circuit-mode standards take their values from the boxes.
		/// </summary>
		private void UpdateThisForm() 
		{
			if (LoadLoad1FileRadioButton.Checked)
			{
                LoadModel.IsLoadS1P = true;
			}
			else
			{
				LoadModel.IsLoadS1P = false;
				UpdateLoad1Model();
			}

			// Iterates the bundles, so the four shorts share one write-back path through each
			// bundle's UpdateShortModel.
			foreach (KeyValuePair<BroadbandShortType, IShortUIObjects> kvp in shortsUIObjects)
			{
				if (kvp.Value.LoadShortFileRadioButton.Checked)
				{
					kvp.Value.Model.IsLoadS1P = true;
				}
				else
				{
					kvp.Value.Model.IsLoadS1P = false;
					kvp.Value.UpdateShortModel();
				}

				// Short loss fields sit outside the bundle, so they are written per type here, in
				// both modes.
				switch (kvp.Key)
				{
					case BroadbandShortType.zeroLength:
						// NumericUpDown.Value is decimal and is converted before scaling; for
						// example, 0.05 becomes 50 and 2.5 GHz becomes 2.5e9.
						Short.LossModel.LineLoss = Convert.ToDouble(ShortLineLossPE.Value) * 1.0e3;
						Short.LossModel.RefFrequency = Convert.ToDouble(ShortLossFreqPE.Value) * 1.0e9;
						break;
					case BroadbandShortType.offsetShort1:
						Short1.LossModel.LineLoss = Convert.ToDouble(OffsetShort1LineLossPE.Value) * 1.0e3;
						Short1.LossModel.RefFrequency = Convert.ToDouble(OffsetShort1LossFreqPE.Value) * 1.0e9;
						break;
					case BroadbandShortType.offsetShort2:
						Short2.LossModel.LineLoss = Convert.ToDouble(OffsetShort2LineLossPE.Value) * 1.0e3;
						Short2.LossModel.RefFrequency = Convert.ToDouble(OffsetShort2LossFreqPE.Value) * 1.0e9;
						break;
					case BroadbandShortType.offsetShort3:
						Short3.LossModel.LineLoss = Convert.ToDouble(OffsetShort3LineLossPE.Value) * 1.0e3;
						Short3.LossModel.RefFrequency = Convert.ToDouble(OffsetShort3LossFreqPE.Value) * 1.0e9;
						break;
				}

			}

			// Unlike the shorts, the open's loss values are written only in circuit mode, inside
			// UpdateOpenModel.
			if (LoadOpenFileRadioButton.Checked)
			{
				Open.IsLoadS1P = true;

			}
			else
			{
				Open.IsLoadS1P= false;
				UpdateOpenModel();
			}

			// Setting DialogResult before Close lets applyButton_Click see OK and clear the
			// polynomial dialogs.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Divides the boxes by the same factors InitializeThisForm multiplied by; higher-order
		/// terms come only from a polynomial dialog opened in this session.
		/// </summary>
		private void UpdateLoad1Model()
		{
			LoadModel.Resistance = Load1ResistancePE.Value;
			LoadModel.LineImped = Load1ImpedancePE.Value;
			// For example, 1.2 in the C0 box becomes 1.2e-15.
			LoadModel.Capacitance = Load1CapacitancePE.Value / 1e15;
			LoadModel.Length = Load1LineLengthPE.Value / 1e3;
			LoadModel.Inductance0 = Load1Inductance0PE.Value / 1e12;
			// Without a dialog, Capacitance1–3, Inductance1–3 and Length1–3 keep their earlier
			// model values.
			if (PolyLoad1Dlg != null)
			{
				LoadModel.Capacitance1 = PolyLoad1Dlg.Capacitance1 / 1e27;
				LoadModel.Capacitance2 = PolyLoad1Dlg.Capacitance2 / 1e36;
				LoadModel.Capacitance3 = PolyLoad1Dlg.Capacitance3 / 1e45;

				LoadModel.Inductance1 = PolyLoad1Dlg.Inductance1 / 1e24;
				LoadModel.Inductance2 = PolyLoad1Dlg.Inductance2 / 1e33;
				LoadModel.Inductance3 = PolyLoad1Dlg.Inductance3 / 1e42;

				LoadModel.Length1 = PolyLoad1Dlg.Length1 / 1e12;
				LoadModel.Length2 = PolyLoad1Dlg.Length2 / 1e21;
				LoadModel.Length3 = PolyLoad1Dlg.Length3 / 1e30;
			}
		}

		/// <summary>
		/// Delegates to the bundle, which holds that short's boxes and model.
		/// </summary>
		private void UpdateShortModel(BroadbandShortType key)
		{
			shortsUIObjects[key].UpdateShortModel();
		}

		/// <summary>
		/// Inverse of the open's display scaling, plus its loss and reference frequency from the
		/// NumericUpDown boxes.
		/// </summary>
		private void UpdateOpenModel()
		{
			Open.Capacitance0 = OpenCapacitance0PE.Value / 1e15;
			Open.Capacitance1 = OpenCapacitance1PE.Value / 1e27;
			Open.Capacitance2 = OpenCapacitance2PE.Value / 1e36;
			Open.Capacitance3 = OpenCapacitance3PE.Value / 1e45;
			Open.Length = OpenOffsetLengthPE.Value / 1e3;

			// For example, 0.05 dB/mm becomes 50 and 2.5 GHz becomes 2.5e9.
			Open.LossModel.LineLoss = Convert.ToDouble(OpenLineLossPE.Value) * 1.0e3;
			Open.LossModel.RefFrequency = Convert.ToDouble(OpenLossFreqPE.Value) * 1.0e9;
		}

		/// <summary>
		/// Both radio buttons of a pair share this handler, and the Define methods read the current
		/// Checked state rather than the sender. The model's UseS1PData changes as soon as the mode
		/// flips, not on OK.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			string name = ((RadioButton)sender).Name;
			switch (name)
			{
				case "DefineLoad1RadioButton":
				case "LoadLoad1FileRadioButton":
					DefineLoad1(DefineLoad1RadioButton.Checked);
					break;
				case "DefineShortRadioButton":
				case "LoadShortFileRadioButton":
					DefineShort(shortsUIObjects[BroadbandShortType.zeroLength], BroadbandShortType.zeroLength);
					break;
				case "DefineOpenRadioButton":
				case "LoadOpenFileRadioButton":
					DefineOpen(DefineOpenRadioButton.Checked);
					break;
				case "LoadShort1FileRadioButton":
				case "DefineShort1RadioButton":
					DefineShort(shortsUIObjects[BroadbandShortType.offsetShort1], BroadbandShortType.offsetShort1);
					break;
				case "LoadShort2FileRadioButton":
				case "DefineShort2RadioButton":
					DefineShort(shortsUIObjects[BroadbandShortType.offsetShort2], BroadbandShortType.offsetShort2);
					break;
				case "LoadShort3FileRadioButton":
				case "DefineShort3RadioButton":
					DefineShort(shortsUIObjects[BroadbandShortType.offsetShort3], BroadbandShortType.offsetShort3);
					break;
			}

			// The formula note is refreshed after every mode change.
			note3.Visible = !IsAllLoadS1PSelected(); 
		}

		/// <summary>
		/// True only when all six standards are in file mode.
		/// </summary>
		private bool IsAllLoadS1PSelected()
		{
			return LoadLoad1FileRadioButton.Checked && LoadShortFileRadioButton.Checked && 
				LoadOpenFileRadioButton.Checked && LoadShort1FileRadioButton.Checked && 
				LoadShort2FileRadioButton.Checked && LoadShort3FileRadioButton.Checked;			
		}

		/// <summary>
		/// A true argument means circuit mode: the coefficient fields, the ps-to-mm icon and the
		/// polynomial button are shown, and the file buttons are hidden.
		/// </summary>
		private void DefineLoad1(bool visible)
		{
			Load1LoadS1PButton.Visible = !visible;
			Load1ViewS1PButton.Visible = !visible;

			// The model flag follows the radio buttons immediately.
			LoadModel.UseS1PData = !visible;

			Load1CapacitanceLabel.Visible = visible;
			Load1CapacitancePE.Visible = visible;
			Load1Inductance0PE.Visible = visible;
			Load1ImpedancePE.Visible = visible;
			Load1Inductance0Label.Visible = visible;
			Load1LineLengthPE.Visible = visible;
			Load1ImpedanceLabel.Visible = visible;
			Load1LineLengthLabel.Visible = visible;
			Load1ResistanceLabel.Visible = visible;
			Load1ResistancePE.Visible = visible;
			LoadPSToMMPictureBox.Visible = visible;
			EditPolyTermsLoad1.Visible = visible;

		}
		/// <summary>
		/// Same mode switch as DefineLoad1, applied to one short through its bundle, plus that
		/// short's loss fields.
		/// </summary>
		private void DefineShort(IShortUIObjects shortObj, BroadbandShortType type)
		{
			// The mode comes from the bundle's Define button, so the caller needs no flag.
			bool visible = shortObj.DefineRadioButton.Checked;
			shortObj.LoadS1PButton.Visible = !visible;
			shortObj.ViewS1PButton.Visible = !visible;

			shortObj.Model.UseS1PData = !visible;

			shortObj.Inductance0Label.Visible = visible;
			shortObj.Inductance0PE.Visible = visible; 
			shortObj.Inductance1Label.Visible = visible;
			shortObj.Inductance1PE.Visible = visible;
			shortObj.Inductance2Label.Visible = visible; 
			shortObj.Inductance2PE.Visible = visible;
			shortObj.Inductance3Label.Visible = visible;
			shortObj.Inductance3PE.Visible = visible;
			shortObj.OffsetLengthLabel.Visible = visible;
			shortObj.OffsetLengthPE.Visible = visible;
			shortObj.PsToMMPictureBox.Visible = visible;

			// The loss controls are separate fields outside IShortUIObjects, so they are chosen by
			// type.
			switch (type)
			{
				case BroadbandShortType.zeroLength :
					ShortLossFreqLabel.Visible = visible;
					ShortLossFreqPE.Visible = visible;
					ShortLineLossLabel.Visible = visible;
					ShortLineLossPE.Visible = visible;
					break;
					case BroadbandShortType.offsetShort1:
					OffsetShort1LineLossLabel.Visible = visible;
					OffsetShort1LineLossPE.Visible = visible;
					OffsetShort1LossFreqLabel.Visible = visible;
					OffsetShort1LossFreqPE.Visible = visible;
					break;
					case BroadbandShortType.offsetShort2:
					OffsetShort2LineLossLabel.Visible = visible;
					OffsetShort2LineLossPE.Visible = visible;
					OffsetShort2LossFreqLabel.Visible = visible;
					OffsetShort2LossFreqPE.Visible = visible;
					break;
					case BroadbandShortType.offsetShort3:
					OffsetShort3LineLossLabel.Visible = visible;
					OffsetShort3LineLossPE.Visible = visible;
					OffsetShort3LossFreqLabel.Visible = visible;
					OffsetShort3LossFreqPE.Visible = visible;
					break;
			}

		}
		/// <summary>
		/// Same mode switch for the open, including its loss and frequency fields.
		/// </summary>
		private void DefineOpen(bool visible)
		{
			OpenLoadS1PButton.Visible = !visible;
			OpenViewS1PButton.Visible = !visible;

			Open.UseS1PData = !visible;

			OpenCapacitance0Label.Visible = visible;
			OpenCapacitance0PE.Visible = visible;
			OpenCapacitance1Label.Visible = visible;
			OpenCapacitance1PE.Visible = visible;
			OpenCapacitance2Label.Visible = visible;
			OpenCapacitance2PE.Visible = visible;
			OpenCapacitance3Label.Visible = visible;
			OpenCapacitance3PE.Visible = visible;
			OpenOffsetLengthLabel.Visible = visible;
			OpenOffsetLengthPE.Visible = visible;
			OpenPSToMMPictureBox.Visible = visible;
			OpenLineLossLabel.Visible = visible;
			OpenLineLossPE.Visible = visible;
			OpenLossFreqLabel.Visible = visible;
			OpenLossFreqPE.Visible = visible;
		}

		/// <summary>
		/// Opens the ps-to-mm converter through the base sub-dialog mechanism, then writes its
		/// LengthInMM into the length box that matches the clicked icon's Name.
		/// </summary>
		private void psToMMPictureBox_Click(object sender, System.EventArgs e)
		{
			subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);

			// The converter is looked up in DialogCollections by the name set above and cast to
			// ConvertpsTOmmDlg.
			string lengthInMM = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

			// The icon's Name selects the target box; an unknown name leaves every box unchanged.
			switch ( ((PictureBox) sender).Name)
			{
				case "LoadPSToMMPictureBox":
					Load1LineLengthPE.Text = lengthInMM;
					break;
				case "ShortPSToMMPictureBox":
					ShortOffsetLengthPE.Text = lengthInMM;
					break;
				case "OpenPSToMMPictureBox":
					OpenOffsetLengthPE.Text = lengthInMM;
					break;
				case "Short1PSToMMPictureBox":
					Short1OffsetLengthPE.Text = lengthInMM;
					break;
				case "Short2PSToMMPictureBox":
					Short2OffsetLengthPE.Text = lengthInMM;
					break;
				case "Short3PSToMMPictureBox":
					Short3OffsetLengthPE.Text = lengthInMM;
					break;
			}
		}
		#endregion


		/// <summary>
		/// Every numeric box's Leave event is wired here; handling is left to the base class.
		/// </summary>
		protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
		{
			base.numericEntries_Leave_Generic(sender, e);
		}

		/// <summary>
		/// Seeds the polynomial dialog with the load wrapper and the current base-term boxes, so
		/// edits made since the form was filled are carried in.
		/// </summary>
		private void editPolyTermsLoad1_Click(object sender, EventArgs e)
		{
			PolyLoad1Dlg = new PolynomialLoadTerms(PolyLoad1, Load1LineLengthPE.Value,
				Load1CapacitancePE.Value, Load1Inductance0PE.Value);
			// On OK the three base terms return to their boxes, and the wrapper takes the dialog's
			// values.
			if (PolyLoad1Dlg.ShowDialog() == DialogResult.OK)
			{
				Load1LineLengthPE.Text = Convert.ToString(PolyLoad1Dlg.Length0);
				Load1CapacitancePE.Text = Convert.ToString(PolyLoad1Dlg.Capacitance0);
				Load1Inductance0PE.Text = Convert.ToString(PolyLoad1Dlg.Inductance0);

				// The dialog stays in PolyLoad1Dlg, where UpdateLoad1Model reads its higher-order
				// terms when OK is pressed.
				PolyLoad1.updateFromPolyDlg(PolyLoad1Dlg);
			}

		}

		/// <summary>
		/// Shows the temporary file name, so a file picked in this session but not yet copied can
		/// be viewed.
		/// </summary>
		private void ViewS1PButton_Click(object sender, EventArgs e)
		{
			string fName = String.Empty;
			string label = String.Empty;
			
			switch ( ((Button)sender).Name )
			{
				case "ShortViewS1PButton":
					fName = Short.S1PTempFileName;
					label = "Short";
					break;
				case "OpenViewS1PButton":
					fName = Open.S1PTempFileName;
					label = "Open";
					break;
				case "Short1ViewS1PButton":
					fName = Short1.S1PTempFileName;
					label = "Offset Short1";
					break;
				case "Short2ViewS1PButton":
					fName = Short2.S1PTempFileName;
					label = "Offset Short2";
					break;
				case "Short3ViewS1PButton":
					fName = Short3.S1PTempFileName;
					label = "Offset Short3";
					break;
				case "Load1ViewS1PButton":
					fName = LoadModel.S1PTempFileName;
					label = "BB Load";
					break;
				default:
					break;
			}
			// An unknown sender passes an empty name and label.
			ShowS1PFileContent(fName, label);
		}

		/// <summary>
		/// Releases designer components only on explicit disposal, then lets the base class dispose
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineBroadbandCalDlg));

			this.ShortGroupBox = new System.Windows.Forms.GroupBox();
			this.ShortLossFreqLabel = new System.Windows.Forms.Label();
			this.ShortLossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.ShortLineLossLabel = new System.Windows.Forms.Label();
			this.ShortLineLossPE = new System.Windows.Forms.NumericUpDown();
			this.ShortViewS1PButton = new System.Windows.Forms.Button();
			this.ShortPSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.ShortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.ShortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.ShortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.ShortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.ShortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.LoadShortFileRadioButton = new System.Windows.Forms.RadioButton();
			this.DefineShortRadioButton = new System.Windows.Forms.RadioButton();
			this.ShortLoadS1PButton = new System.Windows.Forms.Button();
			this.ShortOffsetLengthLabel = new System.Windows.Forms.Label();
			this.ShortInductance3Label = new System.Windows.Forms.Label();
			this.ShortInductance2Label = new System.Windows.Forms.Label();
			this.ShortInductance1Label = new System.Windows.Forms.Label();
			this.ShortInductance0Label = new System.Windows.Forms.Label();
			this.BroadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
			this.polynomialNote = new System.Windows.Forms.Label();
			this.BBLoad1GroupBox = new System.Windows.Forms.GroupBox();
			this.EditPolyTermsLoad1 = new System.Windows.Forms.Button();
			this.LoadPSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.Load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Load1CapacitanceLabel = new System.Windows.Forms.Label();
			this.Load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.DefineLoad1RadioButton = new System.Windows.Forms.RadioButton();
			this.Load1Inductance0Label = new System.Windows.Forms.Label();
			this.Load1LoadS1PButton = new System.Windows.Forms.Button();
			this.Load1ViewS1PButton = new System.Windows.Forms.Button();
			this.Load1ResistanceLabel = new System.Windows.Forms.Label();
			this.LoadLoad1FileRadioButton = new System.Windows.Forms.RadioButton();
			this.Load1ImpedanceLabel = new System.Windows.Forms.Label();
			this.Load1LineLengthLabel = new System.Windows.Forms.Label();
			this.note1 = new System.Windows.Forms.Label();
			this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
			this.connectorLabelLabel = new System.Windows.Forms.Label();
			this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.note3 = new System.Windows.Forms.Label();
			this.OpenGroupBox = new System.Windows.Forms.GroupBox();
			this.OpenLossFreqLabel = new System.Windows.Forms.Label();
			this.OpenLossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.OpenLineLossLabel = new System.Windows.Forms.Label();
			this.OpenLineLossPE = new System.Windows.Forms.NumericUpDown();
			this.OpenViewS1PButton = new System.Windows.Forms.Button();
			this.OpenPSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.OpenOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.OpenCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.OpenCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.OpenCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.OpenCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.LoadOpenFileRadioButton = new System.Windows.Forms.RadioButton();
			this.DefineOpenRadioButton = new System.Windows.Forms.RadioButton();
			this.OpenLoadS1PButton = new System.Windows.Forms.Button();
			this.OpenOffsetLengthLabel = new System.Windows.Forms.Label();
			this.OpenCapacitance3Label = new System.Windows.Forms.Label();
			this.OpenCapacitance2Label = new System.Windows.Forms.Label();
			this.OpenCapacitance1Label = new System.Windows.Forms.Label();
			this.OpenCapacitance0Label = new System.Windows.Forms.Label();
			this.Short1GroupBox = new System.Windows.Forms.GroupBox();
			this.OffsetShort1LossFreqLabel = new System.Windows.Forms.Label();
			this.OffsetShort1LossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.OffsetShort1LineLossLabel = new System.Windows.Forms.Label();
			this.OffsetShort1LineLossPE = new System.Windows.Forms.NumericUpDown();
			this.Short1ViewS1PButton = new System.Windows.Forms.Button();
			this.Short1PSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.Short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.LoadShort1FileRadioButton = new System.Windows.Forms.RadioButton();
			this.DefineShort1RadioButton = new System.Windows.Forms.RadioButton();
			this.Short1LoadS1PButton = new System.Windows.Forms.Button();
			this.Short1OffsetLengthLabel = new System.Windows.Forms.Label();
			this.Short1Inductance3Label = new System.Windows.Forms.Label();
			this.Short1Inductance2Label = new System.Windows.Forms.Label();
			this.Short1Inductance1Label = new System.Windows.Forms.Label();
			this.Short1Inductance0Label = new System.Windows.Forms.Label();
			this.Short2GroupBox = new System.Windows.Forms.GroupBox();
			this.OffsetShort2LossFreqLabel = new System.Windows.Forms.Label();
			this.OffsetShort2LossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.OffsetShort2LineLossLabel = new System.Windows.Forms.Label();
			this.OffsetShort2LineLossPE = new System.Windows.Forms.NumericUpDown();
			this.Short2ViewS1PButton = new System.Windows.Forms.Button();
			this.Short2PSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.Short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short2Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short2Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short2Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.LoadShort2FileRadioButton = new System.Windows.Forms.RadioButton();
			this.DefineShort2RadioButton = new System.Windows.Forms.RadioButton();
			this.Short2LoadS1PButton = new System.Windows.Forms.Button();
			this.Short2OffsetLengthLabel = new System.Windows.Forms.Label();
			this.Short2Inductance3Label = new System.Windows.Forms.Label();
			this.Short2Inductance2Label = new System.Windows.Forms.Label();
			this.Short2Inductance1Label = new System.Windows.Forms.Label();
			this.Short2Inductance0Label = new System.Windows.Forms.Label();
			this.Short3GroupBox = new System.Windows.Forms.GroupBox();
			this.OffsetShort3LossFreqLabel = new System.Windows.Forms.Label();
			this.OffsetShort3LossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.OffsetShort3LineLossLabel = new System.Windows.Forms.Label();
			this.OffsetShort3LineLossPE = new System.Windows.Forms.NumericUpDown();
			this.Short3ViewS1PButton = new System.Windows.Forms.Button();
			this.Short3PSToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.Short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short3Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short3Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short3Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.Short3Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.LoadShort3FileRadioButton = new System.Windows.Forms.RadioButton();
			this.DefineShort3RadioButton = new System.Windows.Forms.RadioButton();
			this.Short3LoadS1PButton = new System.Windows.Forms.Button();
			this.Short3OffsetLengthLabel = new System.Windows.Forms.Label();
			this.Short3Inductance3Label = new System.Windows.Forms.Label();
			this.Short3Inductance2Label = new System.Windows.Forms.Label();
			this.Short3Inductance1Label = new System.Windows.Forms.Label();
			this.Short3Inductance0Label = new System.Windows.Forms.Label();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.ShortGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ShortLossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortLineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortPSToMMPictureBox)).BeginInit();
			this.BroadbandLoadGroupBox.SuspendLayout();
			this.BBLoad1GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LoadPSToMMPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
			this.OpenGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OpenLossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenLineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenPSToMMPictureBox)).BeginInit();
			this.Short1GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Short1PSToMMPictureBox)).BeginInit();
			this.Short2GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Short2PSToMMPictureBox)).BeginInit();
			this.Short3GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Short3PSToMMPictureBox)).BeginInit();
			this.SuspendLayout();
			this.scrollablePanel.Controls.Add(this.Short3GroupBox);
			this.scrollablePanel.Controls.Add(this.Short2GroupBox);
			this.scrollablePanel.Controls.Add(this.Short1GroupBox);
			this.scrollablePanel.Controls.Add(this.OpenGroupBox);
			this.scrollablePanel.Controls.Add(this.note3);
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Controls.Add(this.applyButton);
			this.scrollablePanel.Controls.Add(this.ShortGroupBox);
			this.scrollablePanel.Controls.Add(this.BroadbandLoadGroupBox);
			this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
			this.scrollablePanel.Controls.Add(this.connectorLabelPE);
			this.scrollablePanel.EnableAutoScrollHorizontal = true;
			this.scrollablePanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.scrollablePanel.Size = new System.Drawing.Size(819, 593);
			this.scrollablePanel.VisibleAutoScrollHorizontal = true;
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(819, 593);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(819, 618);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// ShortGroupBox
			// 
			this.ShortGroupBox.Controls.Add(this.ShortLossFreqLabel);
			this.ShortGroupBox.Controls.Add(this.ShortLossFreqPE);
			this.ShortGroupBox.Controls.Add(this.ShortLineLossLabel);
			this.ShortGroupBox.Controls.Add(this.ShortLineLossPE);
			this.ShortGroupBox.Controls.Add(this.ShortViewS1PButton);
			this.ShortGroupBox.Controls.Add(this.ShortPSToMMPictureBox);
			this.ShortGroupBox.Controls.Add(this.ShortOffsetLengthPE);
			this.ShortGroupBox.Controls.Add(this.ShortInductance3PE);
			this.ShortGroupBox.Controls.Add(this.ShortInductance2PE);
			this.ShortGroupBox.Controls.Add(this.ShortInductance1PE);
			this.ShortGroupBox.Controls.Add(this.ShortInductance0PE);
			this.ShortGroupBox.Controls.Add(this.LoadShortFileRadioButton);
			this.ShortGroupBox.Controls.Add(this.DefineShortRadioButton);
			this.ShortGroupBox.Controls.Add(this.ShortLoadS1PButton);
			this.ShortGroupBox.Controls.Add(this.ShortOffsetLengthLabel);
			this.ShortGroupBox.Controls.Add(this.ShortInductance3Label);
			this.ShortGroupBox.Controls.Add(this.ShortInductance2Label);
			this.ShortGroupBox.Controls.Add(this.ShortInductance1Label);
			this.ShortGroupBox.Controls.Add(this.ShortInductance0Label);
			this.ShortGroupBox.Location = new System.Drawing.Point(9, 217);
			this.ShortGroupBox.Name = "ShortGroupBox";
			this.ShortGroupBox.Size = new System.Drawing.Size(782, 86);
			this.ShortGroupBox.TabIndex = 3;
			this.ShortGroupBox.TabStop = false;
			this.ShortGroupBox.Text = "Short";
            // 
            // ShortLossFreqLabel
            // 
			this.ShortLossFreqLabel.AutoSize = true;
			this.ShortLossFreqLabel.Location = new System.Drawing.Point(669, 19);
			this.ShortLossFreqLabel.Name = "ShortLossFreqLabel";
			this.ShortLossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.ShortLossFreqLabel.TabIndex = 42;
			this.ShortLossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// ShortLossFreqPE
			// 
			this.ShortLossFreqPE.DecimalPlaces = 4;
			this.ShortLossFreqPE.Location = new System.Drawing.Point(672, 35);
			this.ShortLossFreqPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.ShortLossFreqPE.Name = "ShortLossFreqPE";
			this.ShortLossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.ShortLossFreqPE.TabIndex = 40;
			// 
			// ShortLineLossLabel
			// 
			this.ShortLineLossLabel.AutoSize = true;
			this.ShortLineLossLabel.Location = new System.Drawing.Point(557, 19);
			this.ShortLineLossLabel.Name = "ShortLineLossLabel";
			this.ShortLineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.ShortLineLossLabel.TabIndex = 41;
			this.ShortLineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// ShortLineLossPE
			// 
			this.ShortLineLossPE.DecimalPlaces = 4;
			this.ShortLineLossPE.Location = new System.Drawing.Point(560, 35);
			this.ShortLineLossPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.ShortLineLossPE.Minimum = new decimal(new int[] {1410065408,2,0,-2147483648});
			this.ShortLineLossPE.Name = "ShortLineLossPE";
			this.ShortLineLossPE.Size = new System.Drawing.Size(102, 20);
			this.ShortLineLossPE.TabIndex = 39;
			// 
			// ShortViewS1PButton
			// 
			this.ShortViewS1PButton.Location = new System.Drawing.Point(300, 53);
			this.ShortViewS1PButton.Name = "ShortViewS1PButton";
			this.ShortViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ShortViewS1PButton.TabIndex = 38;
			this.ShortViewS1PButton.Text = "View S1P file";
			this.ShortViewS1PButton.UseVisualStyleBackColor = true;
			this.ShortViewS1PButton.Visible = false;
			this.ShortViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// ShortPSToMMPictureBox
			// 
			this.ShortPSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ShortPSToMMPictureBox.Image")));
			this.ShortPSToMMPictureBox.Location = new System.Drawing.Point(542, 16);
			this.ShortPSToMMPictureBox.Name = "ShortPSToMMPictureBox";
			this.ShortPSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.ShortPSToMMPictureBox.TabIndex = 37;
			this.ShortPSToMMPictureBox.TabStop = false;
			this.ShortPSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// ShortOffsetLengthPE
			// 
			this.ShortOffsetLengthPE.AllowSpace = false;
			this.ShortOffsetLengthPE.Location = new System.Drawing.Point(456, 35);
			this.ShortOffsetLengthPE.Maximum = 10000000000D;
			this.ShortOffsetLengthPE.MaxLength = 9;
			this.ShortOffsetLengthPE.Minimum = -10000000000D;
			this.ShortOffsetLengthPE.Name = "ShortOffsetLengthPE";
			this.ShortOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
			this.ShortOffsetLengthPE.TabIndex = 7;
			this.ShortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShortOffsetLengthPE.ZeroNotAllowed = false;
			this.ShortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// ShortInductance3PE
			// 
			this.ShortInductance3PE.AllowSpace = false;
			this.ShortInductance3PE.Location = new System.Drawing.Point(379, 35);
			this.ShortInductance3PE.Maximum = 10000000000D;
			this.ShortInductance3PE.MaxLength = 9;
			this.ShortInductance3PE.Minimum = -10000000000D;
			this.ShortInductance3PE.Name = "ShortInductance3PE";
			this.ShortInductance3PE.Size = new System.Drawing.Size(60, 20);
			this.ShortInductance3PE.TabIndex = 6;
			this.ShortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShortInductance3PE.ZeroNotAllowed = false;
			this.ShortInductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// ShortInductance2PE
			// 
			this.ShortInductance2PE.AllowSpace = false;
			this.ShortInductance2PE.Location = new System.Drawing.Point(303, 35);
			this.ShortInductance2PE.Maximum = 10000000000D;
			this.ShortInductance2PE.MaxLength = 9;
			this.ShortInductance2PE.Minimum = -10000000000D;
			this.ShortInductance2PE.Name = "ShortInductance2PE";
			this.ShortInductance2PE.Size = new System.Drawing.Size(60, 20);
			this.ShortInductance2PE.TabIndex = 5;
			this.ShortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShortInductance2PE.ZeroNotAllowed = false;
			this.ShortInductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// ShortInductance1PE
			// 
			this.ShortInductance1PE.AllowSpace = false;
			this.ShortInductance1PE.Location = new System.Drawing.Point(226, 35);
			this.ShortInductance1PE.Maximum = 10000000000D;
			this.ShortInductance1PE.MaxLength = 9;
			this.ShortInductance1PE.Minimum = -10000000000D;
			this.ShortInductance1PE.Name = "ShortInductance1PE";
			this.ShortInductance1PE.Size = new System.Drawing.Size(60, 20);
			this.ShortInductance1PE.TabIndex = 4;
			this.ShortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShortInductance1PE.ZeroNotAllowed = false;
			this.ShortInductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// ShortInductance0PE
			// 
			this.ShortInductance0PE.AllowSpace = false;
			this.ShortInductance0PE.Location = new System.Drawing.Point(147, 35);
			this.ShortInductance0PE.Maximum = 10000000000D;
			this.ShortInductance0PE.MaxLength = 9;
			this.ShortInductance0PE.Minimum = -10000000000D;
			this.ShortInductance0PE.Name = "ShortInductance0PE";
			this.ShortInductance0PE.Size = new System.Drawing.Size(60, 20);
			this.ShortInductance0PE.TabIndex = 3;
			this.ShortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShortInductance0PE.ZeroNotAllowed = false;
			this.ShortInductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// LoadShortFileRadioButton
			// 
			this.LoadShortFileRadioButton.AutoSize = true;
			this.LoadShortFileRadioButton.Location = new System.Drawing.Point(20, 60);
			this.LoadShortFileRadioButton.Name = "LoadShortFileRadioButton";
			this.LoadShortFileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadShortFileRadioButton.TabIndex = 2;
			this.LoadShortFileRadioButton.Text = "Load S1P from file";
			this.LoadShortFileRadioButton.UseVisualStyleBackColor = true;
			this.LoadShortFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DefineShortRadioButton
			// 
			this.DefineShortRadioButton.AutoSize = true;
			this.DefineShortRadioButton.Checked = true;
			this.DefineShortRadioButton.Location = new System.Drawing.Point(20, 19);
			this.DefineShortRadioButton.Name = "DefineShortRadioButton";
			this.DefineShortRadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineShortRadioButton.TabIndex = 1;
			this.DefineShortRadioButton.TabStop = true;
			this.DefineShortRadioButton.Text = "Define circuit model";
			this.DefineShortRadioButton.UseVisualStyleBackColor = true;
			this.DefineShortRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// ShortLoadS1PButton
			// 
			this.ShortLoadS1PButton.Location = new System.Drawing.Point(152, 53);
			this.ShortLoadS1PButton.Name = "ShortLoadS1PButton";
			this.ShortLoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.ShortLoadS1PButton.TabIndex = 8;
			this.ShortLoadS1PButton.Text = "Load S1P file";
			this.ShortLoadS1PButton.UseVisualStyleBackColor = true;
			this.ShortLoadS1PButton.Visible = false;
			this.ShortLoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// ShortOffsetLengthLabel
			// 
			this.ShortOffsetLengthLabel.AutoSize = true;
			this.ShortOffsetLengthLabel.Location = new System.Drawing.Point(453, 19);
			this.ShortOffsetLengthLabel.Name = "ShortOffsetLengthLabel";
			this.ShortOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
			this.ShortOffsetLengthLabel.TabIndex = 0;
			this.ShortOffsetLengthLabel.Text = "Offset length (mm)";
			// 
			// ShortInductance3Label
			// 
			this.ShortInductance3Label.AutoSize = true;
			this.ShortInductance3Label.Location = new System.Drawing.Point(376, 19);
			this.ShortInductance3Label.Name = "ShortInductance3Label";
			this.ShortInductance3Label.Size = new System.Drawing.Size(49, 13);
			this.ShortInductance3Label.TabIndex = 0;
			this.ShortInductance3Label.Text = "L3 (e-42)";
			// 
			// ShortInductance2Label
			// 
			this.ShortInductance2Label.AutoSize = true;
			this.ShortInductance2Label.Location = new System.Drawing.Point(300, 19);
			this.ShortInductance2Label.Name = "ShortInductance2Label";
			this.ShortInductance2Label.Size = new System.Drawing.Size(49, 13);
			this.ShortInductance2Label.TabIndex = 0;
			this.ShortInductance2Label.Text = "L2 (e-33)";
			// 
			// ShortInductance1Label
			// 
			this.ShortInductance1Label.AutoSize = true;
			this.ShortInductance1Label.Location = new System.Drawing.Point(223, 19);
			this.ShortInductance1Label.Name = "ShortInductance1Label";
			this.ShortInductance1Label.Size = new System.Drawing.Size(49, 13);
			this.ShortInductance1Label.TabIndex = 0;
			this.ShortInductance1Label.Text = "L1 (e-24)";
			// 
			// ShortInductance0Label
			// 
			this.ShortInductance0Label.AutoSize = true;
			this.ShortInductance0Label.Location = new System.Drawing.Point(144, 19);
			this.ShortInductance0Label.Name = "ShortInductance0Label";
			this.ShortInductance0Label.Size = new System.Drawing.Size(49, 13);
			this.ShortInductance0Label.TabIndex = 0;
			this.ShortInductance0Label.Text = "L0 (e-12)";
			// 
			// BroadbandLoadGroupBox
			// 
			this.BroadbandLoadGroupBox.Controls.Add(this.polynomialNote);
			this.BroadbandLoadGroupBox.Controls.Add(this.BBLoad1GroupBox);
			this.BroadbandLoadGroupBox.Controls.Add(this.note1);
			this.BroadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
			this.BroadbandLoadGroupBox.Location = new System.Drawing.Point(10, 32);
			this.BroadbandLoadGroupBox.Name = "BroadbandLoadGroupBox";
			this.BroadbandLoadGroupBox.Size = new System.Drawing.Size(782, 180);
			this.BroadbandLoadGroupBox.TabIndex = 2;
			this.BroadbandLoadGroupBox.TabStop = false;
			this.BroadbandLoadGroupBox.Text = "Broadband Load";
			// 
			// polynomialNote
			// 
			this.polynomialNote.AutoSize = true;
			this.polynomialNote.Location = new System.Drawing.Point(9, 163);
			this.polynomialNote.Name = "polynomialNote";
			this.polynomialNote.Size = new System.Drawing.Size(149, 13);
			this.polynomialNote.TabIndex = 23;
			this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
			// 
			// BBLoad1GroupBox
			// 
			this.BBLoad1GroupBox.Controls.Add(this.EditPolyTermsLoad1);
			this.BBLoad1GroupBox.Controls.Add(this.LoadPSToMMPictureBox);
			this.BBLoad1GroupBox.Controls.Add(this.Load1Inductance0PE);
			this.BBLoad1GroupBox.Controls.Add(this.Load1LineLengthPE);
			this.BBLoad1GroupBox.Controls.Add(this.Load1ImpedancePE);
			this.BBLoad1GroupBox.Controls.Add(this.Load1CapacitanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.Load1CapacitancePE);
			this.BBLoad1GroupBox.Controls.Add(this.Load1ResistancePE);
			this.BBLoad1GroupBox.Controls.Add(this.DefineLoad1RadioButton);
			this.BBLoad1GroupBox.Controls.Add(this.Load1Inductance0Label);
			this.BBLoad1GroupBox.Controls.Add(this.Load1LoadS1PButton);
			this.BBLoad1GroupBox.Controls.Add(this.Load1ViewS1PButton);
			this.BBLoad1GroupBox.Controls.Add(this.Load1ResistanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.LoadLoad1FileRadioButton);
			this.BBLoad1GroupBox.Controls.Add(this.Load1ImpedanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.Load1LineLengthLabel);
			this.BBLoad1GroupBox.Location = new System.Drawing.Point(244, 19);
			this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
			this.BBLoad1GroupBox.Size = new System.Drawing.Size(525, 136);
			this.BBLoad1GroupBox.TabIndex = 1;
			this.BBLoad1GroupBox.TabStop = false;
			this.BBLoad1GroupBox.Text = "BB Load ";
			// 
			// EditPolyTermsLoad1
			// 
			this.EditPolyTermsLoad1.Location = new System.Drawing.Point(190, 83);
			this.EditPolyTermsLoad1.Name = "EditPolyTermsLoad1";
			this.EditPolyTermsLoad1.Size = new System.Drawing.Size(211, 24);
			this.EditPolyTermsLoad1.TabIndex = 38;
			this.EditPolyTermsLoad1.Text = "Edit Polynomial Terms(Lenth,Ind.,Cap.)";
			this.EditPolyTermsLoad1.UseVisualStyleBackColor = true;
			this.EditPolyTermsLoad1.Visible = false;
			this.EditPolyTermsLoad1.Click += new System.EventHandler(this.editPolyTermsLoad1_Click);
			// 
			// LoadPSToMMPictureBox
			// 
			this.LoadPSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LoadPSToMMPictureBox.Image")));
			this.LoadPSToMMPictureBox.Location = new System.Drawing.Point(228, 41);
			this.LoadPSToMMPictureBox.Name = "LoadPSToMMPictureBox";
			this.LoadPSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.LoadPSToMMPictureBox.TabIndex = 37;
			this.LoadPSToMMPictureBox.TabStop = false;
			this.LoadPSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// Load1Inductance0PE
			// 
			this.Load1Inductance0PE.AllowSpace = false;
			this.Load1Inductance0PE.Location = new System.Drawing.Point(265, 61);
			this.Load1Inductance0PE.Maximum = 10000000000D;
			this.Load1Inductance0PE.MaxLength = 9;
			this.Load1Inductance0PE.Minimum = -10000000000D;
			this.Load1Inductance0PE.Name = "Load1Inductance0PE";
			this.Load1Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.Load1Inductance0PE.TabIndex = 6;
			this.Load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Load1Inductance0PE.ZeroNotAllowed = false;
			this.Load1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Load1LineLengthPE
			// 
			this.Load1LineLengthPE.AllowSpace = false;
			this.Load1LineLengthPE.Location = new System.Drawing.Point(190, 62);
			this.Load1LineLengthPE.Maximum = 10000000000D;
			this.Load1LineLengthPE.MaxLength = 9;
			this.Load1LineLengthPE.Minimum = -10000000000D;
			this.Load1LineLengthPE.Name = "Load1LineLengthPE";
			this.Load1LineLengthPE.Size = new System.Drawing.Size(60, 20);
			this.Load1LineLengthPE.TabIndex = 5;
			this.Load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Load1LineLengthPE.ZeroNotAllowed = false;
			this.Load1LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Load1ImpedancePE
			// 
			this.Load1ImpedancePE.AllowSpace = false;
			this.Load1ImpedancePE.Location = new System.Drawing.Point(114, 62);
			this.Load1ImpedancePE.Maximum = 10000000000D;
			this.Load1ImpedancePE.MaxLength = 9;
			this.Load1ImpedancePE.Minimum = 0D;
			this.Load1ImpedancePE.Name = "Load1ImpedancePE";
			this.Load1ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.Load1ImpedancePE.TabIndex = 4;
			this.Load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Load1ImpedancePE.ZeroNotAllowed = true;
			this.Load1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Load1CapacitanceLabel
			// 
			this.Load1CapacitanceLabel.AutoSize = true;
			this.Load1CapacitanceLabel.Location = new System.Drawing.Point(338, 45);
			this.Load1CapacitanceLabel.Name = "Load1CapacitanceLabel";
			this.Load1CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
			this.Load1CapacitanceLabel.TabIndex = 0;
			this.Load1CapacitanceLabel.Text = "C0 (e-15)";
			// 
			// Load1CapacitancePE
			// 
			this.Load1CapacitancePE.AllowSpace = false;
			this.Load1CapacitancePE.Location = new System.Drawing.Point(341, 61);
			this.Load1CapacitancePE.Maximum = 10000000000D;
			this.Load1CapacitancePE.MaxLength = 9;
			this.Load1CapacitancePE.Minimum = -10000000000D;
			this.Load1CapacitancePE.Name = "Load1CapacitancePE";
			this.Load1CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.Load1CapacitancePE.TabIndex = 7;
			this.Load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Load1CapacitancePE.ZeroNotAllowed = false;
			this.Load1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Load1ResistancePE
			// 
			this.Load1ResistancePE.AllowSpace = false;
			this.Load1ResistancePE.Location = new System.Drawing.Point(39, 62);
			this.Load1ResistancePE.Maximum = 10000000000D;
			this.Load1ResistancePE.MaxLength = 9;
			this.Load1ResistancePE.Minimum = -10000000000D;
			this.Load1ResistancePE.Name = "Load1ResistancePE";
			this.Load1ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.Load1ResistancePE.TabIndex = 3;
			this.Load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Load1ResistancePE.ZeroNotAllowed = false;
			this.Load1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// DefineLoad1RadioButton
			// 
			this.DefineLoad1RadioButton.AutoSize = true;
			this.DefineLoad1RadioButton.Checked = true;
			this.DefineLoad1RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DefineLoad1RadioButton.Location = new System.Drawing.Point(10, 19);
			this.DefineLoad1RadioButton.Name = "DefineLoad1RadioButton";
			this.DefineLoad1RadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineLoad1RadioButton.TabIndex = 1;
			this.DefineLoad1RadioButton.TabStop = true;
			this.DefineLoad1RadioButton.Text = "Define circuit model";
			this.DefineLoad1RadioButton.UseVisualStyleBackColor = true;
			this.DefineLoad1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// Load1Inductance0Label
			// 
			this.Load1Inductance0Label.AutoSize = true;
			this.Load1Inductance0Label.Location = new System.Drawing.Point(262, 45);
			this.Load1Inductance0Label.Name = "Load1Inductance0Label";
			this.Load1Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.Load1Inductance0Label.TabIndex = 0;
			this.Load1Inductance0Label.Text = "L0 (e-12)";
			// 
			// Load1LoadS1PButton
			// 
			this.Load1LoadS1PButton.Location = new System.Drawing.Point(145, 84);
			this.Load1LoadS1PButton.Name = "Load1LoadS1PButton";
			this.Load1LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Load1LoadS1PButton.TabIndex = 8;
			this.Load1LoadS1PButton.Text = "Load S1P file";
			this.Load1LoadS1PButton.UseVisualStyleBackColor = true;
			this.Load1LoadS1PButton.Visible = false;
			this.Load1LoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// Load1ViewS1PButton
			// 
			this.Load1ViewS1PButton.Location = new System.Drawing.Point(300, 84);
			this.Load1ViewS1PButton.Name = "Load1ViewS1PButton";
			this.Load1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Load1ViewS1PButton.TabIndex = 8;
			this.Load1ViewS1PButton.Text = "View S1P file";
			this.Load1ViewS1PButton.UseVisualStyleBackColor = true;
			this.Load1ViewS1PButton.Visible = false;
			this.Load1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// Load1ResistanceLabel
			// 
			this.Load1ResistanceLabel.AutoSize = true;
			this.Load1ResistanceLabel.Location = new System.Drawing.Point(36, 46);
			this.Load1ResistanceLabel.Name = "Load1ResistanceLabel";
			this.Load1ResistanceLabel.Size = new System.Drawing.Size(51, 13);
			this.Load1ResistanceLabel.TabIndex = 0;
			this.Load1ResistanceLabel.Text = "R (Ohms)";
			// 
			// LoadLoad1FileRadioButton
			// 
			this.LoadLoad1FileRadioButton.AutoSize = true;
			this.LoadLoad1FileRadioButton.Location = new System.Drawing.Point(10, 88);
			this.LoadLoad1FileRadioButton.Name = "LoadLoad1FileRadioButton";
			this.LoadLoad1FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadLoad1FileRadioButton.TabIndex = 2;
			this.LoadLoad1FileRadioButton.Text = "Load S1P from file";
			this.LoadLoad1FileRadioButton.UseVisualStyleBackColor = true;
			this.LoadLoad1FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// Load1ImpedanceLabel
			// 
			this.Load1ImpedanceLabel.AutoSize = true;
			this.Load1ImpedanceLabel.Location = new System.Drawing.Point(111, 46);
			this.Load1ImpedanceLabel.Name = "Load1ImpedanceLabel";
			this.Load1ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
			this.Load1ImpedanceLabel.TabIndex = 0;
			this.Load1ImpedanceLabel.Text = "Z0 (Ohms)";
			// 
			// Load1LineLengthLabel
			// 
			this.Load1LineLengthLabel.AutoSize = true;
			this.Load1LineLengthLabel.Location = new System.Drawing.Point(187, 46);
			this.Load1LineLengthLabel.Name = "Load1LineLengthLabel";
			this.Load1LineLengthLabel.Size = new System.Drawing.Size(40, 13);
			this.Load1LineLengthLabel.TabIndex = 0;
			this.Load1LineLengthLabel.Text = "l0 (mm)";
			// 
			// note1
			// 
			this.note1.AutoSize = true;
			this.note1.Location = new System.Drawing.Point(9, 150);
			this.note1.Name = "note1";
			this.note1.Size = new System.Drawing.Size(202, 13);
			this.note1.TabIndex = 0;
			this.note1.Text = "l0*: air equivalent length polynomial coef0";
			// 
			// broadbandLoad1ModelPic
			// 
			this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
			this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 19);
			this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
			this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
			this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.broadbandLoad1ModelPic.TabIndex = 22;
			this.broadbandLoad1ModelPic.TabStop = false;
			// 
			// connectorLabelLabel
			// 
			this.connectorLabelLabel.AutoSize = true;
			this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.connectorLabelLabel.Location = new System.Drawing.Point(556, 11);
			this.connectorLabelLabel.Name = "connectorLabelLabel";
			this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
			this.connectorLabelLabel.TabIndex = 0;
			this.connectorLabelLabel.Text = "Standard Label";
			// 
			// connectorLabelPE
			// 
			this.connectorLabelPE.Location = new System.Drawing.Point(640, 7);
			this.connectorLabelPE.Name = "connectorLabelPE";
			this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
			this.connectorLabelPE.TabIndex = 1;
			this.connectorLabelPE.Text = "User Defined 1 (M)";
			this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(418, 699);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(310, 699);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			this.applyButton.TabIndex = 9;
			this.applyButton.Text = "OK";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// note3
			// 
			this.note3.AutoSize = true;
			this.note3.Location = new System.Drawing.Point(4, 674);
			this.note3.Name = "note3";
			this.note3.Size = new System.Drawing.Size(433, 13);
			this.note3.TabIndex = 0;
			this.note3.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
                " + C3 * f^3";
			// 
			// OpenGroupBox
			// 
			this.OpenGroupBox.Controls.Add(this.OpenLossFreqLabel);
			this.OpenGroupBox.Controls.Add(this.OpenLossFreqPE);
			this.OpenGroupBox.Controls.Add(this.OpenLineLossLabel);
			this.OpenGroupBox.Controls.Add(this.OpenLineLossPE);
			this.OpenGroupBox.Controls.Add(this.OpenViewS1PButton);
			this.OpenGroupBox.Controls.Add(this.OpenPSToMMPictureBox);
			this.OpenGroupBox.Controls.Add(this.OpenOffsetLengthPE);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance3PE);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance2PE);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance1PE);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance0PE);
			this.OpenGroupBox.Controls.Add(this.LoadOpenFileRadioButton);
			this.OpenGroupBox.Controls.Add(this.DefineOpenRadioButton);
			this.OpenGroupBox.Controls.Add(this.OpenLoadS1PButton);
			this.OpenGroupBox.Controls.Add(this.OpenOffsetLengthLabel);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance3Label);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance2Label);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance1Label);
			this.OpenGroupBox.Controls.Add(this.OpenCapacitance0Label);
			this.OpenGroupBox.Location = new System.Drawing.Point(7, 308);
			this.OpenGroupBox.Name = "OpenGroupBox";
			this.OpenGroupBox.Size = new System.Drawing.Size(784, 85);
			this.OpenGroupBox.TabIndex = 4;
			this.OpenGroupBox.TabStop = false;
			this.OpenGroupBox.Text = "Open";
			// 
			// OpenLossFreqLabel
			// 
			this.OpenLossFreqLabel.AutoSize = true;
			this.OpenLossFreqLabel.Location = new System.Drawing.Point(671, 19);
			this.OpenLossFreqLabel.Name = "OpenLossFreqLabel";
			this.OpenLossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.OpenLossFreqLabel.TabIndex = 46;
			this.OpenLossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// OpenLossFreqPE
			// 
			this.OpenLossFreqPE.DecimalPlaces = 4;
			this.OpenLossFreqPE.Location = new System.Drawing.Point(674, 35);
			this.OpenLossFreqPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OpenLossFreqPE.Name = "OpenLossFreqPE";
			this.OpenLossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.OpenLossFreqPE.TabIndex = 44;
			// 
			// OpenLineLossLabel
			// 
			this.OpenLineLossLabel.AutoSize = true;
			this.OpenLineLossLabel.Location = new System.Drawing.Point(560, 19);
			this.OpenLineLossLabel.Name = "OpenLineLossLabel";
			this.OpenLineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.OpenLineLossLabel.TabIndex = 45;
			this.OpenLineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// OpenLineLossPE
			// 
			this.OpenLineLossPE.DecimalPlaces = 4;
			this.OpenLineLossPE.Location = new System.Drawing.Point(562, 35);
			this.OpenLineLossPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OpenLineLossPE.Minimum = new decimal(new int[] {1410065408,2,0,-2147483648});
			this.OpenLineLossPE.Name = "OpenLineLossPE";
			this.OpenLineLossPE.Size = new System.Drawing.Size(102, 20);
			this.OpenLineLossPE.TabIndex = 43;
			// 
			// OpenViewS1PButton
			// 
			this.OpenViewS1PButton.Location = new System.Drawing.Point(300, 53);
			this.OpenViewS1PButton.Name = "OpenViewS1PButton";
			this.OpenViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.OpenViewS1PButton.TabIndex = 39;
			this.OpenViewS1PButton.Text = "View S1P file";
			this.OpenViewS1PButton.UseVisualStyleBackColor = true;
			this.OpenViewS1PButton.Visible = false;
			this.OpenViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// OpenPSToMMPictureBox
			// 
			this.OpenPSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("OpenPSToMMPictureBox.Image")));
			this.OpenPSToMMPictureBox.Location = new System.Drawing.Point(543, 16);
			this.OpenPSToMMPictureBox.Name = "OpenPSToMMPictureBox";
			this.OpenPSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.OpenPSToMMPictureBox.TabIndex = 38;
			this.OpenPSToMMPictureBox.TabStop = false;
			this.OpenPSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// OpenOffsetLengthPE
			// 
			this.OpenOffsetLengthPE.AllowSpace = false;
			this.OpenOffsetLengthPE.Location = new System.Drawing.Point(458, 35);
			this.OpenOffsetLengthPE.Maximum = 10000000000D;
			this.OpenOffsetLengthPE.MaxLength = 9;
			this.OpenOffsetLengthPE.Minimum = -10000000000D;
			this.OpenOffsetLengthPE.Name = "OpenOffsetLengthPE";
			this.OpenOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
			this.OpenOffsetLengthPE.TabIndex = 7;
			this.OpenOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OpenOffsetLengthPE.ZeroNotAllowed = false;
			this.OpenOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// OpenCapacitance3PE
			// 
			this.OpenCapacitance3PE.AllowSpace = false;
			this.OpenCapacitance3PE.Location = new System.Drawing.Point(381, 35);
			this.OpenCapacitance3PE.Maximum = 10000000000D;
			this.OpenCapacitance3PE.MaxLength = 9;
			this.OpenCapacitance3PE.Minimum = -10000000000D;
			this.OpenCapacitance3PE.Name = "OpenCapacitance3PE";
			this.OpenCapacitance3PE.Size = new System.Drawing.Size(60, 20);
			this.OpenCapacitance3PE.TabIndex = 6;
			this.OpenCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OpenCapacitance3PE.ZeroNotAllowed = false;
			this.OpenCapacitance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// OpenCapacitance2PE
			// 
			this.OpenCapacitance2PE.AllowSpace = false;
			this.OpenCapacitance2PE.Location = new System.Drawing.Point(304, 35);
			this.OpenCapacitance2PE.Maximum = 10000000000D;
			this.OpenCapacitance2PE.MaxLength = 9;
			this.OpenCapacitance2PE.Minimum = -10000000000D;
			this.OpenCapacitance2PE.Name = "OpenCapacitance2PE";
			this.OpenCapacitance2PE.Size = new System.Drawing.Size(60, 20);
			this.OpenCapacitance2PE.TabIndex = 5;
			this.OpenCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OpenCapacitance2PE.ZeroNotAllowed = false;
			this.OpenCapacitance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// OpenCapacitance1PE
			// 
			this.OpenCapacitance1PE.AllowSpace = false;
			this.OpenCapacitance1PE.Location = new System.Drawing.Point(227, 35);
			this.OpenCapacitance1PE.Maximum = 10000000000D;
			this.OpenCapacitance1PE.MaxLength = 9;
			this.OpenCapacitance1PE.Minimum = -10000000000D;
			this.OpenCapacitance1PE.Name = "OpenCapacitance1PE";
			this.OpenCapacitance1PE.Size = new System.Drawing.Size(60, 20);
			this.OpenCapacitance1PE.TabIndex = 4;
			this.OpenCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OpenCapacitance1PE.ZeroNotAllowed = false;
			this.OpenCapacitance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// OpenCapacitance0PE
			// 
			this.OpenCapacitance0PE.AllowSpace = false;
			this.OpenCapacitance0PE.Location = new System.Drawing.Point(148, 35);
			this.OpenCapacitance0PE.Maximum = 10000000000D;
			this.OpenCapacitance0PE.MaxLength = 9;
			this.OpenCapacitance0PE.Minimum = -10000000000D;
			this.OpenCapacitance0PE.Name = "OpenCapacitance0PE";
			this.OpenCapacitance0PE.Size = new System.Drawing.Size(60, 20);
			this.OpenCapacitance0PE.TabIndex = 3;
			this.OpenCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OpenCapacitance0PE.ZeroNotAllowed = false;
			this.OpenCapacitance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// LoadOpenFileRadioButton
			// 
			this.LoadOpenFileRadioButton.AutoSize = true;
			this.LoadOpenFileRadioButton.Location = new System.Drawing.Point(20, 59);
			this.LoadOpenFileRadioButton.Name = "LoadOpenFileRadioButton";
			this.LoadOpenFileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadOpenFileRadioButton.TabIndex = 2;
			this.LoadOpenFileRadioButton.Text = "Load S1P from file";
			this.LoadOpenFileRadioButton.UseVisualStyleBackColor = true;
			this.LoadOpenFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DefineOpenRadioButton
			// 
			this.DefineOpenRadioButton.AutoSize = true;
			this.DefineOpenRadioButton.Checked = true;
			this.DefineOpenRadioButton.Location = new System.Drawing.Point(20, 19);
			this.DefineOpenRadioButton.Name = "DefineOpenRadioButton";
			this.DefineOpenRadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineOpenRadioButton.TabIndex = 1;
			this.DefineOpenRadioButton.TabStop = true;
			this.DefineOpenRadioButton.Text = "Define circuit model";
			this.DefineOpenRadioButton.UseVisualStyleBackColor = true;
			this.DefineOpenRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// OpenLoadS1PButton
			// 
			this.OpenLoadS1PButton.Location = new System.Drawing.Point(152, 53);
			this.OpenLoadS1PButton.Name = "OpenLoadS1PButton";
			this.OpenLoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.OpenLoadS1PButton.TabIndex = 8;
			this.OpenLoadS1PButton.Text = "Load S1P file";
			this.OpenLoadS1PButton.UseVisualStyleBackColor = true;
			this.OpenLoadS1PButton.Visible = false;
			this.OpenLoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// OpenOffsetLengthLabel
			// 
			this.OpenOffsetLengthLabel.AutoSize = true;
			this.OpenOffsetLengthLabel.Location = new System.Drawing.Point(455, 19);
			this.OpenOffsetLengthLabel.Name = "OpenOffsetLengthLabel";
			this.OpenOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
			this.OpenOffsetLengthLabel.TabIndex = 0;
			this.OpenOffsetLengthLabel.Text = "Offset length (mm)";
			// 
			// OpenCapacitance3Label
			// 
			this.OpenCapacitance3Label.AutoSize = true;
			this.OpenCapacitance3Label.Location = new System.Drawing.Point(378, 19);
			this.OpenCapacitance3Label.Name = "OpenCapacitance3Label";
			this.OpenCapacitance3Label.Size = new System.Drawing.Size(50, 13);
			this.OpenCapacitance3Label.TabIndex = 0;
			this.OpenCapacitance3Label.Text = "C3 (e-45)";
			// 
			// OpenCapacitance2Label
			// 
			this.OpenCapacitance2Label.AutoSize = true;
			this.OpenCapacitance2Label.Location = new System.Drawing.Point(301, 19);
			this.OpenCapacitance2Label.Name = "OpenCapacitance2Label";
			this.OpenCapacitance2Label.Size = new System.Drawing.Size(50, 13);
			this.OpenCapacitance2Label.TabIndex = 0;
			this.OpenCapacitance2Label.Text = "C2 (e-36)";
			// 
			// OpenCapacitance1Label
			// 
			this.OpenCapacitance1Label.AutoSize = true;
			this.OpenCapacitance1Label.Location = new System.Drawing.Point(224, 19);
			this.OpenCapacitance1Label.Name = "OpenCapacitance1Label";
			this.OpenCapacitance1Label.Size = new System.Drawing.Size(50, 13);
			this.OpenCapacitance1Label.TabIndex = 0;
			this.OpenCapacitance1Label.Text = "C1 (e-27)";
			// 
			// OpenCapacitance0Label
			// 
			this.OpenCapacitance0Label.AutoSize = true;
			this.OpenCapacitance0Label.Location = new System.Drawing.Point(144, 19);
			this.OpenCapacitance0Label.Name = "OpenCapacitance0Label";
			this.OpenCapacitance0Label.Size = new System.Drawing.Size(50, 13);
			this.OpenCapacitance0Label.TabIndex = 0;
			this.OpenCapacitance0Label.Text = "C0 (e-15)";
			// 
			// Short1GroupBox
			// 
			this.Short1GroupBox.Controls.Add(this.OffsetShort1LossFreqLabel);
			this.Short1GroupBox.Controls.Add(this.OffsetShort1LossFreqPE);
			this.Short1GroupBox.Controls.Add(this.OffsetShort1LineLossLabel);
			this.Short1GroupBox.Controls.Add(this.OffsetShort1LineLossPE);
			this.Short1GroupBox.Controls.Add(this.Short1ViewS1PButton);
			this.Short1GroupBox.Controls.Add(this.Short1PSToMMPictureBox);
			this.Short1GroupBox.Controls.Add(this.Short1OffsetLengthPE);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance3PE);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance2PE);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance1PE);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance0PE);
			this.Short1GroupBox.Controls.Add(this.LoadShort1FileRadioButton);
			this.Short1GroupBox.Controls.Add(this.DefineShort1RadioButton);
			this.Short1GroupBox.Controls.Add(this.Short1LoadS1PButton);
			this.Short1GroupBox.Controls.Add(this.Short1OffsetLengthLabel);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance3Label);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance2Label);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance1Label);
			this.Short1GroupBox.Controls.Add(this.Short1Inductance0Label);
			this.Short1GroupBox.Location = new System.Drawing.Point(9, 398);
			this.Short1GroupBox.Name = "Short1GroupBox";
			this.Short1GroupBox.Size = new System.Drawing.Size(782, 86);
			this.Short1GroupBox.TabIndex = 7;
			this.Short1GroupBox.TabStop = false;
			this.Short1GroupBox.Text = "Offset Short 1";
            // 
            // OffsetShort1LossFreqLabel
            // 
			this.OffsetShort1LossFreqLabel.AutoSize = true;
			this.OffsetShort1LossFreqLabel.Location = new System.Drawing.Point(671, 19);
			this.OffsetShort1LossFreqLabel.Name = "OffsetShort1LossFreqLabel";
			this.OffsetShort1LossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.OffsetShort1LossFreqLabel.TabIndex = 50;
			this.OffsetShort1LossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// OffsetShort1LossFreqPE
			// 
			this.OffsetShort1LossFreqPE.DecimalPlaces = 4;
			this.OffsetShort1LossFreqPE.Location = new System.Drawing.Point(674, 35);
			this.OffsetShort1LossFreqPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort1LossFreqPE.Name = "OffsetShort1LossFreqPE";
			this.OffsetShort1LossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort1LossFreqPE.TabIndex = 48;
			// 
			// OffsetShort1LineLossLabel
			// 
			this.OffsetShort1LineLossLabel.AutoSize = true;
			this.OffsetShort1LineLossLabel.Location = new System.Drawing.Point(560, 19);
			this.OffsetShort1LineLossLabel.Name = "OffsetShort1LineLossLabel";
			this.OffsetShort1LineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.OffsetShort1LineLossLabel.TabIndex = 49;
			this.OffsetShort1LineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// OffsetShort1LineLossPE
			// 
			this.OffsetShort1LineLossPE.DecimalPlaces = 4;
			this.OffsetShort1LineLossPE.Location = new System.Drawing.Point(562, 35);
			this.OffsetShort1LineLossPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort1LineLossPE.Minimum = new decimal(new int[] {1410065408,2,0,-2147483648});
			this.OffsetShort1LineLossPE.Name = "OffsetShort1LineLossPE";
			this.OffsetShort1LineLossPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort1LineLossPE.TabIndex = 47;
			// 
			// Short1ViewS1PButton
			// 
			this.Short1ViewS1PButton.Location = new System.Drawing.Point(300, 53);
			this.Short1ViewS1PButton.Name = "Short1ViewS1PButton";
			this.Short1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short1ViewS1PButton.TabIndex = 38;
			this.Short1ViewS1PButton.Text = "View S1P file";
			this.Short1ViewS1PButton.UseVisualStyleBackColor = true;
			this.Short1ViewS1PButton.Visible = false;
			this.Short1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// Short1PSToMMPictureBox
			// 
			this.Short1PSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Short1PSToMMPictureBox.Image")));
			this.Short1PSToMMPictureBox.Location = new System.Drawing.Point(542, 15);
			this.Short1PSToMMPictureBox.Name = "Short1PSToMMPictureBox";
			this.Short1PSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.Short1PSToMMPictureBox.TabIndex = 37;
			this.Short1PSToMMPictureBox.TabStop = false;
			this.Short1PSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// Short1OffsetLengthPE
			// 
			this.Short1OffsetLengthPE.AllowSpace = false;
			this.Short1OffsetLengthPE.Location = new System.Drawing.Point(456, 35);
			this.Short1OffsetLengthPE.Maximum = 10000000000D;
			this.Short1OffsetLengthPE.MaxLength = 9;
			this.Short1OffsetLengthPE.Minimum = -10000000000D;
			this.Short1OffsetLengthPE.Name = "Short1OffsetLengthPE";
			this.Short1OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
			this.Short1OffsetLengthPE.TabIndex = 7;
			this.Short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short1OffsetLengthPE.ZeroNotAllowed = false;
			this.Short1OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short1Inductance3PE
			// 
			this.Short1Inductance3PE.AllowSpace = false;
			this.Short1Inductance3PE.Location = new System.Drawing.Point(379, 35);
			this.Short1Inductance3PE.Maximum = 10000000000D;
			this.Short1Inductance3PE.MaxLength = 9;
			this.Short1Inductance3PE.Minimum = -10000000000D;
			this.Short1Inductance3PE.Name = "Short1Inductance3PE";
			this.Short1Inductance3PE.Size = new System.Drawing.Size(60, 20);
			this.Short1Inductance3PE.TabIndex = 6;
			this.Short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short1Inductance3PE.ZeroNotAllowed = false;
			this.Short1Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short1Inductance2PE
			// 
			this.Short1Inductance2PE.AllowSpace = false;
			this.Short1Inductance2PE.Location = new System.Drawing.Point(303, 35);
			this.Short1Inductance2PE.Maximum = 10000000000D;
			this.Short1Inductance2PE.MaxLength = 9;
			this.Short1Inductance2PE.Minimum = -10000000000D;
			this.Short1Inductance2PE.Name = "Short1Inductance2PE";
			this.Short1Inductance2PE.Size = new System.Drawing.Size(60, 20);
			this.Short1Inductance2PE.TabIndex = 5;
			this.Short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short1Inductance2PE.ZeroNotAllowed = false;
			this.Short1Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short1Inductance1PE
			// 
			this.Short1Inductance1PE.AllowSpace = false;
			this.Short1Inductance1PE.Location = new System.Drawing.Point(226, 35);
			this.Short1Inductance1PE.Maximum = 10000000000D;
			this.Short1Inductance1PE.MaxLength = 9;
			this.Short1Inductance1PE.Minimum = -10000000000D;
			this.Short1Inductance1PE.Name = "Short1Inductance1PE";
			this.Short1Inductance1PE.Size = new System.Drawing.Size(60, 20);
			this.Short1Inductance1PE.TabIndex = 4;
			this.Short1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short1Inductance1PE.ZeroNotAllowed = false;
			this.Short1Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short1Inductance0PE
			// 
			this.Short1Inductance0PE.AllowSpace = false;
			this.Short1Inductance0PE.Location = new System.Drawing.Point(147, 35);
			this.Short1Inductance0PE.Maximum = 10000000000D;
			this.Short1Inductance0PE.MaxLength = 9;
			this.Short1Inductance0PE.Minimum = -10000000000D;
			this.Short1Inductance0PE.Name = "Short1Inductance0PE";
			this.Short1Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.Short1Inductance0PE.TabIndex = 3;
			this.Short1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short1Inductance0PE.ZeroNotAllowed = false;
			this.Short1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// LoadShort1FileRadioButton
			// 
			this.LoadShort1FileRadioButton.AutoSize = true;
			this.LoadShort1FileRadioButton.Location = new System.Drawing.Point(20, 60);
			this.LoadShort1FileRadioButton.Name = "LoadShort1FileRadioButton";
			this.LoadShort1FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadShort1FileRadioButton.TabIndex = 2;
			this.LoadShort1FileRadioButton.Text = "Load S1P from file";
			this.LoadShort1FileRadioButton.UseVisualStyleBackColor = true;
			this.LoadShort1FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DefineShort1RadioButton
			// 
			this.DefineShort1RadioButton.AutoSize = true;
			this.DefineShort1RadioButton.Checked = true;
			this.DefineShort1RadioButton.Location = new System.Drawing.Point(20, 19);
			this.DefineShort1RadioButton.Name = "DefineShort1RadioButton";
			this.DefineShort1RadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineShort1RadioButton.TabIndex = 1;
			this.DefineShort1RadioButton.TabStop = true;
			this.DefineShort1RadioButton.Text = "Define circuit model";
			this.DefineShort1RadioButton.UseVisualStyleBackColor = true;
			this.DefineShort1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// Short1LoadS1PButton
			// 
			this.Short1LoadS1PButton.Location = new System.Drawing.Point(152, 53);
			this.Short1LoadS1PButton.Name = "Short1LoadS1PButton";
			this.Short1LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short1LoadS1PButton.TabIndex = 8;
			this.Short1LoadS1PButton.Text = "Load S1P file";
			this.Short1LoadS1PButton.UseVisualStyleBackColor = true;
			this.Short1LoadS1PButton.Visible = false;
			this.Short1LoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// Short1OffsetLengthLabel
			// 
			this.Short1OffsetLengthLabel.AutoSize = true;
			this.Short1OffsetLengthLabel.Location = new System.Drawing.Point(453, 19);
			this.Short1OffsetLengthLabel.Name = "Short1OffsetLengthLabel";
			this.Short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
			this.Short1OffsetLengthLabel.TabIndex = 0;
			this.Short1OffsetLengthLabel.Text = "Offset length (mm)";
			// 
			// Short1Inductance3Label
			// 
			this.Short1Inductance3Label.AutoSize = true;
			this.Short1Inductance3Label.Location = new System.Drawing.Point(376, 19);
			this.Short1Inductance3Label.Name = "Short1Inductance3Label";
			this.Short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
			this.Short1Inductance3Label.TabIndex = 0;
			this.Short1Inductance3Label.Text = "L3 (e-42)";
			// 
			// Short1Inductance2Label
			// 
			this.Short1Inductance2Label.AutoSize = true;
			this.Short1Inductance2Label.Location = new System.Drawing.Point(300, 19);
			this.Short1Inductance2Label.Name = "Short1Inductance2Label";
			this.Short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
			this.Short1Inductance2Label.TabIndex = 0;
			this.Short1Inductance2Label.Text = "L2 (e-33)";
			// 
			// Short1Inductance1Label
			// 
			this.Short1Inductance1Label.AutoSize = true;
			this.Short1Inductance1Label.Location = new System.Drawing.Point(223, 19);
			this.Short1Inductance1Label.Name = "Short1Inductance1Label";
			this.Short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
			this.Short1Inductance1Label.TabIndex = 0;
			this.Short1Inductance1Label.Text = "L1 (e-24)";
			// 
			// Short1Inductance0Label
			// 
			this.Short1Inductance0Label.AutoSize = true;
			this.Short1Inductance0Label.Location = new System.Drawing.Point(144, 19);
			this.Short1Inductance0Label.Name = "Short1Inductance0Label";
			this.Short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.Short1Inductance0Label.TabIndex = 0;
			this.Short1Inductance0Label.Text = "L0 (e-12)";
			// 
			// Short2GroupBox
			// 
			this.Short2GroupBox.Controls.Add(this.OffsetShort2LossFreqLabel);
			this.Short2GroupBox.Controls.Add(this.OffsetShort2LossFreqPE);
			this.Short2GroupBox.Controls.Add(this.OffsetShort2LineLossLabel);
			this.Short2GroupBox.Controls.Add(this.OffsetShort2LineLossPE);
			this.Short2GroupBox.Controls.Add(this.Short2ViewS1PButton);
			this.Short2GroupBox.Controls.Add(this.Short2PSToMMPictureBox);
			this.Short2GroupBox.Controls.Add(this.Short2OffsetLengthPE);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance3PE);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance2PE);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance1PE);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance0PE);
			this.Short2GroupBox.Controls.Add(this.LoadShort2FileRadioButton);
			this.Short2GroupBox.Controls.Add(this.DefineShort2RadioButton);
			this.Short2GroupBox.Controls.Add(this.Short2LoadS1PButton);
			this.Short2GroupBox.Controls.Add(this.Short2OffsetLengthLabel);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance3Label);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance2Label);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance1Label);
			this.Short2GroupBox.Controls.Add(this.Short2Inductance0Label);
			this.Short2GroupBox.Location = new System.Drawing.Point(7, 491);
			this.Short2GroupBox.Name = "Short2GroupBox";
			this.Short2GroupBox.Size = new System.Drawing.Size(784, 86);
			this.Short2GroupBox.TabIndex = 8;
			this.Short2GroupBox.TabStop = false;
			this.Short2GroupBox.Text = "Offset Short2";
            // 
            // OffsetShort2LossFreqLabel
            // 
			this.OffsetShort2LossFreqLabel.AutoSize = true;
			this.OffsetShort2LossFreqLabel.Location = new System.Drawing.Point(674, 19);
			this.OffsetShort2LossFreqLabel.Name = "OffsetShort2LossFreqLabel";
			this.OffsetShort2LossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.OffsetShort2LossFreqLabel.TabIndex = 54;
			this.OffsetShort2LossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// OffsetShort2LossFreqPE
			// 
			this.OffsetShort2LossFreqPE.DecimalPlaces = 4;
			this.OffsetShort2LossFreqPE.Location = new System.Drawing.Point(676, 35);
			this.OffsetShort2LossFreqPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort2LossFreqPE.Name = "OffsetShort2LossFreqPE";
			this.OffsetShort2LossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort2LossFreqPE.TabIndex = 52;
			// 
			// OffsetShort2LineLossLabel
			// 
			this.OffsetShort2LineLossLabel.AutoSize = true;
			this.OffsetShort2LineLossLabel.Location = new System.Drawing.Point(562, 19);
			this.OffsetShort2LineLossLabel.Name = "OffsetShort2LineLossLabel";
			this.OffsetShort2LineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.OffsetShort2LineLossLabel.TabIndex = 53;
			this.OffsetShort2LineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// OffsetShort2LineLossPE
			// 
			this.OffsetShort2LineLossPE.DecimalPlaces = 4;
			this.OffsetShort2LineLossPE.Location = new System.Drawing.Point(565, 35);
			this.OffsetShort2LineLossPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort2LineLossPE.Minimum = new decimal(new int[] {1410065408,2,0,-2147483648});
			this.OffsetShort2LineLossPE.Name = "OffsetShort2LineLossPE";
			this.OffsetShort2LineLossPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort2LineLossPE.TabIndex = 51;
			// 
			// Short2ViewS1PButton
			// 
			this.Short2ViewS1PButton.Location = new System.Drawing.Point(300, 53);
			this.Short2ViewS1PButton.Name = "Short2ViewS1PButton";
			this.Short2ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short2ViewS1PButton.TabIndex = 38;
			this.Short2ViewS1PButton.Text = "View S1P file";
			this.Short2ViewS1PButton.UseVisualStyleBackColor = true;
			this.Short2ViewS1PButton.Visible = false;
			this.Short2ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// Short2PSToMMPictureBox
			// 
			this.Short2PSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Short2PSToMMPictureBox.Image")));
			this.Short2PSToMMPictureBox.Location = new System.Drawing.Point(543, 15);
			this.Short2PSToMMPictureBox.Name = "Short2PSToMMPictureBox";
			this.Short2PSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.Short2PSToMMPictureBox.TabIndex = 37;
			this.Short2PSToMMPictureBox.TabStop = false;
			this.Short2PSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// Short2OffsetLengthPE
			// 
			this.Short2OffsetLengthPE.AllowSpace = false;
			this.Short2OffsetLengthPE.Location = new System.Drawing.Point(458, 35);
			this.Short2OffsetLengthPE.Maximum = 10000000000D;
			this.Short2OffsetLengthPE.MaxLength = 9;
			this.Short2OffsetLengthPE.Minimum = -10000000000D;
			this.Short2OffsetLengthPE.Name = "Short2OffsetLengthPE";
			this.Short2OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
			this.Short2OffsetLengthPE.TabIndex = 7;
			this.Short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short2OffsetLengthPE.ZeroNotAllowed = false;
			this.Short2OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short2Inductance3PE
			// 
			this.Short2Inductance3PE.AllowSpace = false;
			this.Short2Inductance3PE.Location = new System.Drawing.Point(379, 35);
			this.Short2Inductance3PE.Maximum = 10000000000D;
			this.Short2Inductance3PE.MaxLength = 9;
			this.Short2Inductance3PE.Minimum = -10000000000D;
			this.Short2Inductance3PE.Name = "Short2Inductance3PE";
			this.Short2Inductance3PE.Size = new System.Drawing.Size(60, 20);
			this.Short2Inductance3PE.TabIndex = 6;
			this.Short2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short2Inductance3PE.ZeroNotAllowed = false;
			this.Short2Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short2Inductance2PE
			// 
			this.Short2Inductance2PE.AllowSpace = false;
			this.Short2Inductance2PE.Location = new System.Drawing.Point(303, 35);
			this.Short2Inductance2PE.Maximum = 10000000000D;
			this.Short2Inductance2PE.MaxLength = 9;
			this.Short2Inductance2PE.Minimum = -10000000000D;
			this.Short2Inductance2PE.Name = "Short2Inductance2PE";
			this.Short2Inductance2PE.Size = new System.Drawing.Size(60, 20);
			this.Short2Inductance2PE.TabIndex = 5;
			this.Short2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short2Inductance2PE.ZeroNotAllowed = false;
			this.Short2Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short2Inductance1PE
			// 
			this.Short2Inductance1PE.AllowSpace = false;
			this.Short2Inductance1PE.Location = new System.Drawing.Point(226, 35);
			this.Short2Inductance1PE.Maximum = 10000000000D;
			this.Short2Inductance1PE.MaxLength = 9;
			this.Short2Inductance1PE.Minimum = -10000000000D;
			this.Short2Inductance1PE.Name = "Short2Inductance1PE";
			this.Short2Inductance1PE.Size = new System.Drawing.Size(60, 20);
			this.Short2Inductance1PE.TabIndex = 4;
			this.Short2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short2Inductance1PE.ZeroNotAllowed = false;
			this.Short2Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short2Inductance0PE
			// 
			this.Short2Inductance0PE.AllowSpace = false;
			this.Short2Inductance0PE.Location = new System.Drawing.Point(147, 35);
			this.Short2Inductance0PE.Maximum = 10000000000D;
			this.Short2Inductance0PE.MaxLength = 9;
			this.Short2Inductance0PE.Minimum = -10000000000D;
			this.Short2Inductance0PE.Name = "Short2Inductance0PE";
			this.Short2Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.Short2Inductance0PE.TabIndex = 3;
			this.Short2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short2Inductance0PE.ZeroNotAllowed = false;
			this.Short2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// LoadShort2FileRadioButton
			// 
			this.LoadShort2FileRadioButton.AutoSize = true;
			this.LoadShort2FileRadioButton.Location = new System.Drawing.Point(20, 60);
			this.LoadShort2FileRadioButton.Name = "LoadShort2FileRadioButton";
			this.LoadShort2FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadShort2FileRadioButton.TabIndex = 2;
			this.LoadShort2FileRadioButton.Text = "Load S1P from file";
			this.LoadShort2FileRadioButton.UseVisualStyleBackColor = true;
			this.LoadShort2FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DefineShort2RadioButton
			// 
			this.DefineShort2RadioButton.AutoSize = true;
			this.DefineShort2RadioButton.Checked = true;
			this.DefineShort2RadioButton.Location = new System.Drawing.Point(20, 19);
			this.DefineShort2RadioButton.Name = "DefineShort2RadioButton";
			this.DefineShort2RadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineShort2RadioButton.TabIndex = 1;
			this.DefineShort2RadioButton.TabStop = true;
			this.DefineShort2RadioButton.Text = "Define circuit model";
			this.DefineShort2RadioButton.UseVisualStyleBackColor = true;
			this.DefineShort2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// Short2LoadS1PButton
			// 
			this.Short2LoadS1PButton.Location = new System.Drawing.Point(152, 53);
			this.Short2LoadS1PButton.Name = "Short2LoadS1PButton";
			this.Short2LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short2LoadS1PButton.TabIndex = 8;
			this.Short2LoadS1PButton.Text = "Load S1P file";
			this.Short2LoadS1PButton.UseVisualStyleBackColor = true;
			this.Short2LoadS1PButton.Visible = false;
			this.Short2LoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// Short2OffsetLengthLabel
			// 
			this.Short2OffsetLengthLabel.AutoSize = true;
			this.Short2OffsetLengthLabel.Location = new System.Drawing.Point(454, 19);
			this.Short2OffsetLengthLabel.Name = "Short2OffsetLengthLabel";
			this.Short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
			this.Short2OffsetLengthLabel.TabIndex = 0;
			this.Short2OffsetLengthLabel.Text = "Offset length (mm)";
			// 
			// Short2Inductance3Label
			// 
			this.Short2Inductance3Label.AutoSize = true;
			this.Short2Inductance3Label.Location = new System.Drawing.Point(376, 19);
			this.Short2Inductance3Label.Name = "Short2Inductance3Label";
			this.Short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
			this.Short2Inductance3Label.TabIndex = 0;
			this.Short2Inductance3Label.Text = "L3 (e-42)";
			// 
			// Short2Inductance2Label
			// 
			this.Short2Inductance2Label.AutoSize = true;
			this.Short2Inductance2Label.Location = new System.Drawing.Point(300, 19);
			this.Short2Inductance2Label.Name = "Short2Inductance2Label";
			this.Short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
			this.Short2Inductance2Label.TabIndex = 0;
			this.Short2Inductance2Label.Text = "L2 (e-33)";
			// 
			// Short2Inductance1Label
			// 
			this.Short2Inductance1Label.AutoSize = true;
			this.Short2Inductance1Label.Location = new System.Drawing.Point(223, 19);
			this.Short2Inductance1Label.Name = "Short2Inductance1Label";
			this.Short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
			this.Short2Inductance1Label.TabIndex = 0;
			this.Short2Inductance1Label.Text = "L1 (e-24)";
			// 
			// Short2Inductance0Label
			// 
			this.Short2Inductance0Label.AutoSize = true;
			this.Short2Inductance0Label.Location = new System.Drawing.Point(144, 19);
			this.Short2Inductance0Label.Name = "Short2Inductance0Label";
			this.Short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.Short2Inductance0Label.TabIndex = 0;
			this.Short2Inductance0Label.Text = "L0 (e-12)";
			// 
			// Short3GroupBox
			// 
			this.Short3GroupBox.Controls.Add(this.OffsetShort3LossFreqLabel);
			this.Short3GroupBox.Controls.Add(this.OffsetShort3LossFreqPE);
			this.Short3GroupBox.Controls.Add(this.OffsetShort3LineLossLabel);
			this.Short3GroupBox.Controls.Add(this.OffsetShort3LineLossPE);
			this.Short3GroupBox.Controls.Add(this.Short3ViewS1PButton);
			this.Short3GroupBox.Controls.Add(this.Short3PSToMMPictureBox);
			this.Short3GroupBox.Controls.Add(this.Short3OffsetLengthPE);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance3PE);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance2PE);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance1PE);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance0PE);
			this.Short3GroupBox.Controls.Add(this.LoadShort3FileRadioButton);
			this.Short3GroupBox.Controls.Add(this.DefineShort3RadioButton);
			this.Short3GroupBox.Controls.Add(this.Short3LoadS1PButton);
			this.Short3GroupBox.Controls.Add(this.Short3OffsetLengthLabel);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance3Label);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance2Label);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance1Label);
			this.Short3GroupBox.Controls.Add(this.Short3Inductance0Label);
			this.Short3GroupBox.Location = new System.Drawing.Point(7, 585);
			this.Short3GroupBox.Name = "Short3GroupBox";
			this.Short3GroupBox.Size = new System.Drawing.Size(784, 86);
			this.Short3GroupBox.TabIndex = 9;
			this.Short3GroupBox.TabStop = false;
			this.Short3GroupBox.Text = "Offset Short 3";
            // 
            // OffsetShort3LossFreqLabel
            // 
			this.OffsetShort3LossFreqLabel.AutoSize = true;
			this.OffsetShort3LossFreqLabel.Location = new System.Drawing.Point(674, 19);
			this.OffsetShort3LossFreqLabel.Name = "OffsetShort3LossFreqLabel";
			this.OffsetShort3LossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.OffsetShort3LossFreqLabel.TabIndex = 54;
			this.OffsetShort3LossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// OffsetShort3LossFreqPE
			// 
			this.OffsetShort3LossFreqPE.DecimalPlaces = 4;
			this.OffsetShort3LossFreqPE.Location = new System.Drawing.Point(676, 35);
			this.OffsetShort3LossFreqPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort3LossFreqPE.Name = "OffsetShort3LossFreqPE";
			this.OffsetShort3LossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort3LossFreqPE.TabIndex = 52;
			// 
			// OffsetShort3LineLossLabel
			// 
			this.OffsetShort3LineLossLabel.AutoSize = true;
			this.OffsetShort3LineLossLabel.Location = new System.Drawing.Point(562, 19);
			this.OffsetShort3LineLossLabel.Name = "OffsetShort3LineLossLabel";
			this.OffsetShort3LineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.OffsetShort3LineLossLabel.TabIndex = 53;
			this.OffsetShort3LineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// OffsetShort3LineLossPE
			// 
			this.OffsetShort3LineLossPE.DecimalPlaces = 4;
			this.OffsetShort3LineLossPE.Location = new System.Drawing.Point(565, 35);
			this.OffsetShort3LineLossPE.Maximum = new decimal(new int[] {1410065408,2,0,0});
			this.OffsetShort3LineLossPE.Minimum = new decimal(new int[] {1410065408,2,0,-2147483648});
			this.OffsetShort3LineLossPE.Name = "OffsetShort3LineLossPE";
			this.OffsetShort3LineLossPE.Size = new System.Drawing.Size(102, 20);
			this.OffsetShort3LineLossPE.TabIndex = 51;
			// 
			// Short3ViewS1PButton
			// 
			this.Short3ViewS1PButton.Location = new System.Drawing.Point(300, 53);
			this.Short3ViewS1PButton.Name = "Short3ViewS1PButton";
			this.Short3ViewS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short3ViewS1PButton.TabIndex = 38;
			this.Short3ViewS1PButton.Text = "View S1P file";
			this.Short3ViewS1PButton.UseVisualStyleBackColor = true;
			this.Short3ViewS1PButton.Visible = false;
			this.Short3ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
			// 
			// Short3PSToMMPictureBox
			// 
			this.Short3PSToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Short3PSToMMPictureBox.Image")));
			this.Short3PSToMMPictureBox.Location = new System.Drawing.Point(542, 15);
			this.Short3PSToMMPictureBox.Name = "Short3PSToMMPictureBox";
			this.Short3PSToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.Short3PSToMMPictureBox.TabIndex = 37;
			this.Short3PSToMMPictureBox.TabStop = false;
			this.Short3PSToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// Short3OffsetLengthPE
			// 
			this.Short3OffsetLengthPE.AllowSpace = false;
			this.Short3OffsetLengthPE.Location = new System.Drawing.Point(457, 35);
			this.Short3OffsetLengthPE.Maximum = 10000000000D;
			this.Short3OffsetLengthPE.MaxLength = 9;
			this.Short3OffsetLengthPE.Minimum = -10000000000D;
			this.Short3OffsetLengthPE.Name = "Short3OffsetLengthPE";
			this.Short3OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
			this.Short3OffsetLengthPE.TabIndex = 7;
			this.Short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short3OffsetLengthPE.ZeroNotAllowed = false;
			this.Short3OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short3Inductance3PE
			// 
			this.Short3Inductance3PE.AllowSpace = false;
			this.Short3Inductance3PE.Location = new System.Drawing.Point(379, 35);
			this.Short3Inductance3PE.Maximum = 10000000000D;
			this.Short3Inductance3PE.MaxLength = 9;
			this.Short3Inductance3PE.Minimum = -10000000000D;
			this.Short3Inductance3PE.Name = "Short3Inductance3PE";
			this.Short3Inductance3PE.Size = new System.Drawing.Size(60, 20);
			this.Short3Inductance3PE.TabIndex = 6;
			this.Short3Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short3Inductance3PE.ZeroNotAllowed = false;
			this.Short3Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short3Inductance2PE
			// 
			this.Short3Inductance2PE.AllowSpace = false;
			this.Short3Inductance2PE.Location = new System.Drawing.Point(303, 35);
			this.Short3Inductance2PE.Maximum = 10000000000D;
			this.Short3Inductance2PE.MaxLength = 9;
			this.Short3Inductance2PE.Minimum = -10000000000D;
			this.Short3Inductance2PE.Name = "Short3Inductance2PE";
			this.Short3Inductance2PE.Size = new System.Drawing.Size(60, 20);
			this.Short3Inductance2PE.TabIndex = 5;
			this.Short3Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short3Inductance2PE.ZeroNotAllowed = false;
			this.Short3Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short3Inductance1PE
			// 
			this.Short3Inductance1PE.AllowSpace = false;
			this.Short3Inductance1PE.Location = new System.Drawing.Point(226, 35);
			this.Short3Inductance1PE.Maximum = 10000000000D;
			this.Short3Inductance1PE.MaxLength = 9;
			this.Short3Inductance1PE.Minimum = -10000000000D;
			this.Short3Inductance1PE.Name = "Short3Inductance1PE";
			this.Short3Inductance1PE.Size = new System.Drawing.Size(60, 20);
			this.Short3Inductance1PE.TabIndex = 4;
			this.Short3Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short3Inductance1PE.ZeroNotAllowed = false;
			this.Short3Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// Short3Inductance0PE
			// 
			this.Short3Inductance0PE.AllowSpace = false;
			this.Short3Inductance0PE.Location = new System.Drawing.Point(147, 35);
			this.Short3Inductance0PE.Maximum = 10000000000D;
			this.Short3Inductance0PE.MaxLength = 9;
			this.Short3Inductance0PE.Minimum = -10000000000D;
			this.Short3Inductance0PE.Name = "Short3Inductance0PE";
			this.Short3Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.Short3Inductance0PE.TabIndex = 3;
			this.Short3Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Short3Inductance0PE.ZeroNotAllowed = false;
			this.Short3Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// LoadShort3FileRadioButton
			// 
			this.LoadShort3FileRadioButton.AutoSize = true;
			this.LoadShort3FileRadioButton.Location = new System.Drawing.Point(20, 60);
			this.LoadShort3FileRadioButton.Name = "LoadShort3FileRadioButton";
			this.LoadShort3FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.LoadShort3FileRadioButton.TabIndex = 2;
			this.LoadShort3FileRadioButton.Text = "Load S1P from file";
			this.LoadShort3FileRadioButton.UseVisualStyleBackColor = true;
			this.LoadShort3FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DefineShort3RadioButton
			// 
			this.DefineShort3RadioButton.AutoSize = true;
			this.DefineShort3RadioButton.Checked = true;
			this.DefineShort3RadioButton.Location = new System.Drawing.Point(20, 19);
			this.DefineShort3RadioButton.Name = "DefineShort3RadioButton";
			this.DefineShort3RadioButton.Size = new System.Drawing.Size(118, 17);
			this.DefineShort3RadioButton.TabIndex = 1;
			this.DefineShort3RadioButton.TabStop = true;
			this.DefineShort3RadioButton.Text = "Define circuit model";
			this.DefineShort3RadioButton.UseVisualStyleBackColor = true;
			this.DefineShort3RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// Short3LoadS1PButton
			// 
			this.Short3LoadS1PButton.Location = new System.Drawing.Point(152, 53);
			this.Short3LoadS1PButton.Name = "Short3LoadS1PButton";
			this.Short3LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.Short3LoadS1PButton.TabIndex = 8;
			this.Short3LoadS1PButton.Text = "Load S1P file";
			this.Short3LoadS1PButton.UseVisualStyleBackColor = true;
			this.Short3LoadS1PButton.Visible = false;
			this.Short3LoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
			// 
			// Short3OffsetLengthLabel
			// 
			this.Short3OffsetLengthLabel.AutoSize = true;
			this.Short3OffsetLengthLabel.Location = new System.Drawing.Point(454, 19);
			this.Short3OffsetLengthLabel.Name = "Short3OffsetLengthLabel";
			this.Short3OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
			this.Short3OffsetLengthLabel.TabIndex = 0;
			this.Short3OffsetLengthLabel.Text = "Offset length (mm)";
			// 
			// Short3Inductance3Label
			// 
			this.Short3Inductance3Label.AutoSize = true;
			this.Short3Inductance3Label.Location = new System.Drawing.Point(376, 19);
			this.Short3Inductance3Label.Name = "Short3Inductance3Label";
			this.Short3Inductance3Label.Size = new System.Drawing.Size(49, 13);
			this.Short3Inductance3Label.TabIndex = 0;
			this.Short3Inductance3Label.Text = "L3 (e-42)";
			// 
			// Short3Inductance2Label
			// 
			this.Short3Inductance2Label.AutoSize = true;
			this.Short3Inductance2Label.Location = new System.Drawing.Point(300, 19);
			this.Short3Inductance2Label.Name = "Short3Inductance2Label";
			this.Short3Inductance2Label.Size = new System.Drawing.Size(49, 13);
			this.Short3Inductance2Label.TabIndex = 0;
			this.Short3Inductance2Label.Text = "L2 (e-33)";
			// 
			// Short3Inductance1Label
			// 
			this.Short3Inductance1Label.AutoSize = true;
			this.Short3Inductance1Label.Location = new System.Drawing.Point(223, 19);
			this.Short3Inductance1Label.Name = "Short3Inductance1Label";
			this.Short3Inductance1Label.Size = new System.Drawing.Size(49, 13);
			this.Short3Inductance1Label.TabIndex = 0;
			this.Short3Inductance1Label.Text = "L1 (e-24)";
			// 
			// Short3Inductance0Label
			// 
			this.Short3Inductance0Label.AutoSize = true;
			this.Short3Inductance0Label.Location = new System.Drawing.Point(144, 19);
			this.Short3Inductance0Label.Name = "Short3Inductance0Label";
			this.Short3Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.Short3Inductance0Label.TabIndex = 0;
			this.Short3Inductance0Label.Text = "L0 (e-12)";
			// 
			// UserDefineBroadbandCalDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(819, 618);
			this.DialogName = "UserDefinedSOLLDlg";
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.Name = "UserDefineBroadbandCalDlg";
			this.Text = "User Defined Standard (Broadband Cal)";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.ShortGroupBox.ResumeLayout(false);
			this.ShortGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ShortLossFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortLineLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortPSToMMPictureBox)).EndInit();
			this.BroadbandLoadGroupBox.ResumeLayout(false);
			this.BroadbandLoadGroupBox.PerformLayout();
			this.BBLoad1GroupBox.ResumeLayout(false);
			this.BBLoad1GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LoadPSToMMPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
			this.OpenGroupBox.ResumeLayout(false);
			this.OpenGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OpenLossFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenLineLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenPSToMMPictureBox)).EndInit();
			this.Short1GroupBox.ResumeLayout(false);
			this.Short1GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Short1PSToMMPictureBox)).EndInit();
			this.Short2GroupBox.ResumeLayout(false);
			this.Short2GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Short2PSToMMPictureBox)).EndInit();
			this.Short3GroupBox.ResumeLayout(false);
			this.Short3GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Short3PSToMMPictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
