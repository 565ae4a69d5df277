/*
 * Edits the circuit models of the two match loads of one calibration device, either for a
 * collection the caller hands in or for the one the calibrator holds for the chosen cal number and
 * device. When events are subscribed, the form fills its fields from the Port1 and Port2 models,
 * scaling capacitance, length and first inductance into display units. OK writes the fields back,
 * undoing that scaling, and copies higher-order polynomial terms only for a port whose polynomial
 * dialog was opened. The radio buttons choose between an editable circuit model and an S1P flag,
 * and only show or hide the matching controls.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class UserDefineMatchDlg : BaseCalKitDialogControl
	{
		/// <summary>
		/// Device2 and CalNum_0 stay in force until SetDeviceNumAndCalNum runs; both must be set
		/// before events are subscribed, because that is when Matches is first read.
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.LRXDevicesNum DeviceNum = MTEnum.LRXDevicesNum.Device2;
		AC_MiddleTierPublic.MTEnum.CalNum calNum = MTEnum.CalNum.CalNum_0;


		private AC_MiddleTierPublic.MTEnum.CalNum CalNum
		{
			get { return calNum; }
			set { calNum = value; }
		}

		/// <summary>
		/// It is always up to caller to set the calnum and device num
		/// </summary>
		/// <param name="devNum"></param>
		/// <param name="calNum"></param>
		public void SetDeviceNumAndCalNum(AC_MiddleTierPublic.MTEnum.LRXDevicesNum devNum,
			AC_MiddleTierPublic.MTEnum.CalNum calNum)
		{
			DeviceNum = devNum;
			CalNum = calNum;

		}

		/// <summary>
		/// Returns the caller's collection when one was given; otherwise it looks up the
		/// calibrator's collection for the current calNum and DeviceNum on each access, so changing
		/// either value retargets every later read and write.
		/// </summary>
		internal AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModelCollection Matches
		{
			get
			{
				if (givenMatches != null)
					return givenMatches;
				return MTCalibrator.LRXParams.LRXSubSetCollections[calNum].LRXDevice[DeviceNum].MatchModel.Matches;
			}
		}

		/// <summary>
		/// The setter also retitles the upper group box, so assigning a port is the only step
		/// needed to relabel it.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortX
		{
			get
			{
				return pX;
			}
			set
			{
				pX = value;
				this.BBLoad1GroupBox.Text = GetAppropriatePortLO(value);
			}
		}

		private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortY
		{
			get
			{
				return pY;
			}
			set
			{
				pY = value;
				this.BBLoad2GroupBox.Text = GetAppropriatePortLO(value);
			}
		}


		/// <summary>
		/// Maps a port to its group box title; any value outside Port1 to Port4 falls back to "Port
		/// 1 Match".
		/// </summary>
		private string GetAppropriatePortLO(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
		{
			string s = "Port 1 Match";
			switch (p)
			{
				case MTEnum.PortNumberEnum.Port1: s = "Port 1 Match"; break;
				case MTEnum.PortNumberEnum.Port2: s = "Port 2 Match"; break;
				case MTEnum.PortNumberEnum.Port3: s = "Port 3 Match"; break;
				case MTEnum.PortNumberEnum.Port4: s = "Port 4 Match"; break;
			}
			return s;
		}


		/// <summary>
		/// These defaults agree with Pn_12, so the titles set in the designer hold until
		/// SelectedPort is assigned.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.PortNumberEnum pX = MTEnum.PortNumberEnum.Port1;
		AC_MiddleTierPublic.MTEnum.PortNumberEnum pY = MTEnum.PortNumberEnum.Port2;
		AC_MiddleTierPublic.MTEnum.TransmissionPort selectedPort = MTEnum.TransmissionPort.Pn_12;

		internal AC_MiddleTierPublic.MTEnum.TransmissionPort SelectedPort
		{
			get { return selectedPort; }
			set { selectedPort = value; SetPortXY(value); }
		}

		/// <summary>
		/// Splits a port pair into its lower and upper port, e.g. Pn_23 gives Port2 on top and
		/// Port3 below. An unlisted value changes nothing and leaves both titles as they were.
		/// </summary>
		private void SetPortXY(MTEnum.TransmissionPort t)
		{
			switch (t)
			{
				case MTEnum.TransmissionPort.Pn_12:
					PortX = MTEnum.PortNumberEnum.Port1;
					PortY = MTEnum.PortNumberEnum.Port2;
					break;
				case MTEnum.TransmissionPort.Pn_13:
					PortX = MTEnum.PortNumberEnum.Port1;
					PortY = MTEnum.PortNumberEnum.Port3;
					break;
				case MTEnum.TransmissionPort.Pn_14:
					PortX = MTEnum.PortNumberEnum.Port1;
					PortY = MTEnum.PortNumberEnum.Port4;
					break;
				case MTEnum.TransmissionPort.Pn_23:
					PortX = MTEnum.PortNumberEnum.Port2;
					PortY = MTEnum.PortNumberEnum.Port3;
					break;
				case MTEnum.TransmissionPort.Pn_24:
					PortX = MTEnum.PortNumberEnum.Port2;
					PortY = MTEnum.PortNumberEnum.Port4;
					break;
				case MTEnum.TransmissionPort.Pn_34:
					PortX = MTEnum.PortNumberEnum.Port3;
					PortY = MTEnum.PortNumberEnum.Port4;
					break;

			}
		}

		private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModelCollection givenMatches;

		/// <summary>
		/// The match kind an ALRM cal uses for this device, as the caller hands it in; read back
		/// after the dialog closes.
		/// </summary>
		internal MTEnum.LRXMatchType MatchUsedInALRM { get; set; }

		/// <summary>
		/// The electrical line delta of an mTRL match, as the caller hands it in; read back after
		/// the dialog closes.
		/// </summary>
		internal double ElectricalLineDelta { get; set; }

		/// <summary>
		/// Edits the given match models (a copy the caller keeps) instead of the calibrator's own,
		/// so the caller takes them over only on OK.
		/// </summary>
		public UserDefineMatchDlg(AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModelCollection matches, bool bothReflections,
			MTEnum.CalMethod calMethod, MTEnum.LRXMatchType matchUseInALRM, double electricalLineDelta)
			: this()
		{
			// From here on Matches resolves to this collection, so calNum and DeviceNum no longer
			// pick the models, while the port titles still come from the calibrator's
			// PortSelection.
			givenMatches = matches;
			MatchUsedInALRM = matchUseInALRM;
			ElectricalLineDelta = electricalLineDelta;
		}

		public UserDefineMatchDlg()
		{
			InitializeComponent();

			// Replaces the designer's "Ohms" unit text with the omega character for both ports.
			load1ResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
			load2ResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

			load1ImpedanceLabel.Text = "Z0 (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
			load2ImpedanceLabel.Text = "Z0 (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

			// S1P Not Supported right now, so for now make it true
			loadLoad1FileRadioButton.Enabled = true;
			load1LoadS1PButton.Enabled = true;
			loadLoad2FileRadioButton.Enabled = true;
			load2LoadS1PButton.Enabled = true;
		}


		/// <summary>
		/// The base class runs first, then the form reloads from the models each time events are
		/// turned on; unsubscribing only goes through the base class.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				initializeThisForm();
			}
		}

		/// <summary>
		/// Clearing both polynomial dialogs here resets the flag that updateLoad1Model and
		/// updateLoad2Model use to decide whether to copy higher-order terms.
		/// </summary>
		protected void initializeThisForm()
		{
			PolyLoad1Dlg = null;
			PolyLoad2Dlg = null;
			// Setting SelectedPort cascades through SetPortXY into PortX and PortY, which retitle
			// both group boxes; the values below are still read from the Port1 and Port2 entries.
			SelectedPort = MTCalibrator.LRXParams.LRXSubSetCollections[calNum].PortSelection;
			// Only Device2 and Device4 rename the outer box; any other device keeps the designer
			// title "Broadband Load".
			if (DeviceNum == MTEnum.LRXDevicesNum.Device2)
				this.broadbandLoadGroupBox.Text = "Device 2";
			else if (DeviceNum == MTEnum.LRXDevicesNum.Device4)
				this.broadbandLoadGroupBox.Text = "Device 4";
			// Each PolyLoad is built from its port's current model, so it starts with that model's
			// higher-order terms.
			polyLoad1 = new PolyLoad(Matches[MTEnum.PortNumberEnum.Port1]);
			polyLoad2 = new PolyLoad(Matches[MTEnum.PortNumberEnum.Port2]);
			// PortOne model

			if (Matches[MTEnum.PortNumberEnum.Port1].IsLoadS1P)
				loadLoad1FileRadioButton.Checked = true;
			else
				defineLoad1RadioButton.Checked = true;

			// PortTwo model
			if (Matches[MTEnum.PortNumberEnum.Port2].IsLoadS1P)
				loadLoad2FileRadioButton.Checked = true;
			else
				defineLoad2RadioButton.Checked = true;

			// The radio state is set above first, so these calls show the S1P button or the model
			// fields to match each model's IsLoadS1P flag.
			setDefineLoad1(defineLoad1RadioButton.Checked);
			setDefineLoad2(defineLoad2RadioButton.Checked);

			load1ResistancePE.Text = Matches[MTEnum.PortNumberEnum.Port1].Resistance.ToString();
			load1ImpedancePE.Text = Matches[MTEnum.PortNumberEnum.Port1].LineImped.ToString();

			double cap = Matches[MTEnum.PortNumberEnum.Port1].Capacitance;
			double length = Matches[MTEnum.PortNumberEnum.Port1].Length;
			double l0 = Matches[MTEnum.PortNumberEnum.Port1].Inductance0;
			double l1 = Matches[MTEnum.PortNumberEnum.Port1].Inductance1;
			double l2 = Matches[MTEnum.PortNumberEnum.Port1].Inductance2;
			double l3 = Matches[MTEnum.PortNumberEnum.Port1].Inductance3;

			// Display scaling: a capacitance of 2e-15 shows as 2, a length of 0.0025 shows as 2.5
			// in the mm field, and an inductance of 3e-12 shows as 3.
			load1CapacitancePE.Text = Convert.ToString(cap * 1e15);
			load1LineLengthPE.Text = Convert.ToString(length * 1e3);
			load1Inductance0PE.Text = Convert.ToString(l0 * 1e12);

			load2ResistancePE.Text = Matches[MTEnum.PortNumberEnum.Port2].Resistance.ToString();
			load2ImpedancePE.Text = Matches[MTEnum.PortNumberEnum.Port2].LineImped.ToString();

			double cap1 = Matches[MTEnum.PortNumberEnum.Port2].Capacitance;
			double length1 = Matches[MTEnum.PortNumberEnum.Port2].Length;
			double l01 = Matches[MTEnum.PortNumberEnum.Port2].Inductance0;
			double l11 = Matches[MTEnum.PortNumberEnum.Port2].Inductance1;
			double l21 = Matches[MTEnum.PortNumberEnum.Port2].Inductance2;
			double l31 = Matches[MTEnum.PortNumberEnum.Port2].Inductance3;

			load2CapacitancePE.Text = Convert.ToString(cap1 * 1e15);
			load2LineLengthPE.Text = Convert.ToString(length1 * 1e3);
			load2Inductance0PE.Text = Convert.ToString(l01 * 1e12);
		}


		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this runs. The PolyLoads are
		/// rebuilt from the models just written, so a later edit starts from the saved terms.
		/// </summary>
		private void applyButton_Click(object sender, EventArgs e)
		{
			updateThisForm();
			PolyLoad1Dlg = null;
			PolyLoad2Dlg = null;
			PolyLoad1 = new PolyLoad(Matches[MTEnum.PortNumberEnum.Port1]);
			PolyLoad2 = new PolyLoad(Matches[MTEnum.PortNumberEnum.Port2]);
		}


		/// <summary>
		/// With the file option chosen, only the IsLoadS1P flag is set; the numeric fields are not
		/// written back and the model's previous values stay.
		/// </summary>
		private void updateThisForm()
		{
			if (loadLoad1FileRadioButton.Checked)
				Matches[MTEnum.PortNumberEnum.Port1].IsLoadS1P = true;
			else
			{
				Matches[MTEnum.PortNumberEnum.Port1].IsLoadS1P = false;
				updateLoad1Model();
			}
			if (loadLoad2FileRadioButton.Checked)
				Matches[MTEnum.PortNumberEnum.Port2].IsLoadS1P = true;
			else
			{
				Matches[MTEnum.PortNumberEnum.Port2].IsLoadS1P = false;
				updateLoad2Model();
			}
		}

		/// <summary>
		/// Reverses the display scaling: 2 in the C0 field becomes 2e-15 and 2.5 in the mm field
		/// becomes 0.0025. Resistance and line impedance are stored unscaled.
		/// </summary>
		private void updateLoad1Model()
		{
			ILoadModel mod = Matches[MTEnum.PortNumberEnum.Port1];
			mod.Resistance = load1ResistancePE.Value;
			mod.LineImped = load1ImpedancePE.Value;

			mod.Capacitance = load1CapacitancePE.Value / 1e15;
			mod.Length = load1LineLengthPE.Value / 1e3;
			mod.Inductance0 = load1Inductance0PE.Value / 1e12;

			// PolyLoad1Dlg is non-null only if the terms dialog was opened since the last load or
			// OK, so unedited models keep their existing higher-order terms.
			if (PolyLoad1Dlg != null && PolyLoad1 != null)
			{
				mod.Capacitance1 = PolyLoad1.Capacitance1;
				mod.Capacitance2 = PolyLoad1.Capacitance2;
				mod.Capacitance3 = PolyLoad1.Capacitance3;
				mod.Inductance1 = PolyLoad1.Inductance1;
				mod.Inductance2 = PolyLoad1.Inductance2;
				mod.Inductance3 = PolyLoad1.Inductance3;
				mod.Length1 = PolyLoad1.Length1;
				mod.Length2 = PolyLoad1.Length2;
				mod.Length3 = PolyLoad1.Length3;
			}
		}

		private void updateLoad2Model()
		{
			ILoadModel mod = Matches[MTEnum.PortNumberEnum.Port2];
			mod.Resistance = load2ResistancePE.Value;
			mod.LineImped = load2ImpedancePE.Value;

			mod.Capacitance = load2CapacitancePE.Value / 1e15;
			mod.Length = load2LineLengthPE.Value / 1e3;
			mod.Inductance0 = load2Inductance0PE.Value / 1e12;


			if (PolyLoad2Dlg != null && PolyLoad2 != null)
			{
				mod.Capacitance1 = PolyLoad2.Capacitance1;
				mod.Capacitance2 = PolyLoad2.Capacitance2;
				mod.Capacitance3 = PolyLoad2.Capacitance3;
				mod.Inductance1 = PolyLoad2.Inductance1;
				mod.Inductance2 = PolyLoad2.Inductance2;
				mod.Inductance3 = PolyLoad2.Inductance3;
				mod.Length1 = PolyLoad2.Length1;
				mod.Length2 = PolyLoad2.Length2;
				mod.Length3 = PolyLoad2.Length3;
			}
		}
		/// <summary>
		/// The S1P button always takes the opposite visibility to the model fields, so exactly one
		/// of the two is on view.
		/// </summary>
		private void setDefineLoad1(bool isDefine)
		{
			load1LoadS1PButton.Visible = !isDefine;
			load1CapacitanceLabel.Visible = isDefine;
			load1CapacitancePE.Visible = isDefine;
			load1Inductance0PE.Visible = isDefine;
			load1ImpedancePE.Visible = isDefine;
			load1Inductance0Label.Visible = isDefine;
			load1LineLengthPE.Visible = isDefine;
			load1ImpedanceLabel.Visible = isDefine;
			load1LineLengthLabel.Visible = isDefine;
			load1ResistanceLabel.Visible = isDefine;
			load1ResistancePE.Visible = isDefine;
			psToMMPictureBox.Visible = isDefine;
			editPolyTermsLoad1.Visible = isDefine;
		}
		private void setDefineLoad2(bool isDefine)
		{
			load2LoadS1PButton.Visible = !isDefine;
			load2CapacitanceLabel.Visible = isDefine;
			load2CapacitancePE.Visible = isDefine;
			load2Inductance0PE.Visible = isDefine;
			load2ImpedancePE.Visible = isDefine;
			load2Inductance0Label.Visible = isDefine;
			load2LineLengthPE.Visible = isDefine;
			load2ImpedanceLabel.Visible = isDefine;
			load2LineLengthLabel.Visible = isDefine;
			load2ResistanceLabel.Visible = isDefine;
			load2ResistancePE.Visible = isDefine;
			psToMMPictureBox2.Visible = isDefine;
			editPolyTermsLoad2.Visible = isDefine;

		}
		/// <summary>
		/// Routing depends on the controls' Name strings, so renaming a radio button in the
		/// designer stops its port from updating. Either button of a pair reads the define button's
		/// state, so both calls give the same result.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			string name = ((RadioButton)sender).Name;
			switch (name)
			{
				case "defineLoad1RadioButton":
				case "loadLoad1FileRadioButton":
					setDefineLoad1(defineLoad1RadioButton.Checked);
					break;
				case "defineLoad2RadioButton":
				case "loadLoad2FileRadioButton":
					setDefineLoad2(defineLoad2RadioButton.Checked);
					break;
			}
		}

		/// <summary>
		/// The sub-dialog is looked up by the same key set here, so subDialogName and the
		/// DialogCollections key have to match. The clicked picture's Name picks which port's
		/// length field gets the result.
		/// </summary>
		private void psToMMPictureBox_Click(object sender, EventArgs e)
		{
			this.subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);
			string length = Convert.ToString(((ConvertpsTOmmDlg)this.DialogCollections[subDialogName]).LengthInMM);
			// this was called by a psTOmmPic
			string name = ((PictureBox)sender).Name;
			switch (name)
			{
				case "psToMMPictureBox":
					load1LineLengthPE.Text = length;
					break;
				case "psToMMPictureBox2":
					load2LineLengthPE.Text = length;
					break;
			}
		}



		/// <summary>
		/// The designer wires the Leave event of every numeric box to this method, which only
		/// forwards to the base class.
		/// </summary>
		protected override void numericEntries_Leave_Generic(Object sender, EventArgs e)
		{
			base.numericEntries_Leave_Generic(sender, e);
		}

		#region polynomial entries
		internal IPolyload PolyLoad2
		{
			get { return polyLoad2; }
			set { polyLoad2 = value; }
		}

		internal IPolyload PolyLoad1
		{
			get { return polyLoad1; }
			set { polyLoad1 = value; }
		}
		/// <summary>
		/// Besides holding the last terms dialog, a non-null value marks that port's polynomial
		/// terms as edited for the next OK.
		/// </summary>
		private PolynomialLoadTerms dlg1 = null;
		private PolynomialLoadTerms dlg2 = null;

		private PolynomialLoadTerms PolyLoad1Dlg
		{
			get { return dlg1; }
			set { dlg1 = value; }
		}

		private PolynomialLoadTerms PolyLoad2Dlg
		{
			get { return dlg2; }
			set { dlg2 = value; }
		}

		private IPolyload polyLoad1 = null;
		private IPolyload polyLoad2 = null;

		/// <summary>
		/// The dialog gets the current PolyLoad and the field values in display units, and the
		/// copy-back runs whatever ShowDialog returns. Because PolyLoad1Dlg stays set afterwards,
		/// the next OK also copies the higher-order terms into the Port1 model.
		/// </summary>
		private void editPolyTermsLoad1_Click(object sender, EventArgs e)
		{
			DialogResult dr = DialogResult.None;

			PolyLoad1Dlg = new PolynomialLoadTerms(this.PolyLoad1,load1LineLengthPE.Value, load1CapacitancePE.Value, load1Inductance0PE.Value);
			dr = PolyLoad1Dlg.ShowDialog();

			load1LineLengthPE.Text = Convert.ToString(PolyLoad1Dlg.Length0);
			load1CapacitancePE.Text = Convert.ToString(PolyLoad1Dlg.Capacitance0);
			load1Inductance0PE.Text = Convert.ToString(PolyLoad1Dlg.Inductance0);
			PolyLoad1.updateFromPolyDlg(PolyLoad1Dlg);

		}



		/// <summary>
		/// Same flow as the Port1 handler, using the lower group's fields and PolyLoad2.
		/// </summary>
		private void editPolyTermsLoad2_Click(object sender, EventArgs e)
		{
			DialogResult dr = DialogResult.None;
			
			PolyLoad2Dlg = new PolynomialLoadTerms(this.PolyLoad2, load2LineLengthPE.Value, load2CapacitancePE.Value, load2Inductance0PE.Value);
			dr = PolyLoad2Dlg.ShowDialog();

			load2LineLengthPE.Text = Convert.ToString(PolyLoad2Dlg.Length0);
			load2CapacitancePE.Text = Convert.ToString(PolyLoad2Dlg.Capacitance0);
			load2Inductance0PE.Text = Convert.ToString(PolyLoad2Dlg.Inductance0);
			PolyLoad2.updateFromPolyDlg(PolyLoad2Dlg);
		}
		#endregion

		/// <summary>
		/// Only shows a message box; nothing is loaded.
		/// </summary>
		private void load2LoadS1PButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Not available");
		}

		private void load1LoadS1PButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Not Available");
		}

	}
}
