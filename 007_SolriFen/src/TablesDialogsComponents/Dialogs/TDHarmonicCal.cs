/*
 * Dialog that sets up the sweep for a low-pass time-domain calibration and hands the user on to
 * the calibration menus or parameter dialogs. GetDataFromMT loads limits and values from the
 * active channel's current application and RF calibrator, and InitTDValues may then replace start
 * and stop with values taken from the option string that GetOptionStr builds. The user edits two
 * of start, points and stop, and the third is derived. CalcStart, CalcStop and CalcPoints, with
 * AdjustNumbers, keep start and stop whole numbers with stop a whole multiple of start.
 * SetDataToMT writes the form back; Apply and Perform Cal both call it. The fire flags mute the
 * ValueChanged handlers while code sets values, the current fields hold the last accepted sweep,
 * and isExt picks the external test set variants of every menu and dialog name.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.Time_Domain;
using static AC_MiddleTierPublic.MTEnum;
using System.Drawing;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	
	/// <summary>
	/// A dialog with two parts: a sweep setup (start, points, stop, IFBW) and a calibration choice
	/// (auto or manual, operation, method, line type). Both are read from and written to the active
	/// channel's current application and its RF calibrator.
	/// </summary>
	public class TDHarmonicCal : BaseDialogControl
	{
		// Create sparate References from Panel
		public DialogController dialogControlerRef;
		/// <summary>
		/// Set from outside the class; Perform Cal uses it to switch to the calibration menus and
		/// to set their topic strings.
		/// </summary>
		public MenuComponents.MenuController menuControlerRef;

		// local variables

		private bool isExt = false;
        /// <summary>
        /// Last start, stop and points accepted by a calculation or loaded from the middle tier;
        /// AdjustNumbers falls back to start and stop from here when its searches find no round
        /// values.
        /// </summary>
        private decimal currentStop = 0.0m;
        private decimal currentStart = 0.0m;
        private decimal currentPoints = 0.0m;
        /// <summary>
        /// When a flag is false, the matching ValueChanged handler returns at once, so values set
        /// by code start no further recalculation. CalcStart, CalcStop and CalcPoints clear all
        /// three on entry and set them again on exit.
        /// </summary>
        private bool fireStopChange = true;
        private bool fireStartChange = true;
        private bool firePointsChange = true;

		#region Controls

		private Label InfoMsgLabel;
        protected GroupBox HarmCalSetupGroupBox;
        protected GroupBox CalDetailsGroupBox;
		
		private Button btnPerformCal;

		private Label staFreqLabel;
		private Label selCalLabel;
		private Label NPointsLabel;
		private Label IFBWLabel;
		private Label stpFreqLabel;
		private Label lineTypeLabel;
		private Label calMethodLabel;
		private Label CalSetupLabel;
		private RadioButton autoCalRadioButton;
		protected RadioButton manualCalRadioButton;
		protected RadioButton wvLTypeRadioButton;
		private RadioButton coaxLTypeRadioButton;
		protected RadioButton lrMethodRadioButton;
		private RadioButton soMethodRadioButton;
        private Button btnEditCalParams;
        /// <summary>
        /// These check boxes choose which two of start, points and stop the user edits; the third
        /// is derived. Their handlers never leave all three checked.
        /// </summary>
        private CheckBox editStop;
        private CheckBox editPoints;
        private CheckBox editStart;
        protected GroupBox groupBox2;
        protected GroupBox groupBox1;
        protected GroupBox groupBox3;
        /// <summary>
        /// The designer leaves the start, points and stop spin groups disabled until their check
        /// boxes are ticked.
        /// </summary>
        private SpinGroup startFreqSpinGroup;
        private SpinGroup pointsSpinGroup;
        private SpinGroup IFBWSpinGroup;
        private SpinGroup stopFreqSpinGroup;
        private Label manCalOpLabel;
        /// <summary>
        /// The operation is matched by its text ("1-PORT", "2-PORT", "Transmission" and so on) in
        /// several switches, so renaming an item changes which menu or dialog is chosen.
        /// </summary>
        protected ComboBox calOpComboBox;
        private Button cancelBtn;
        private Button applyBtn;
        #endregion Controls

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// sysCtrl is not read; all setup happens in DoInit.
		/// </summary>
		public TDHarmonicCal(AC_MiddleTierPublic.ISystemControl sysCtrl)
		{
			DoInit();
		}

		/// <summary>
		/// The form without a system control (the constructor above does not keep it).
		/// </summary>
		public TDHarmonicCal() : this(null)
		{
		}

		#region Inits controller

		/// <summary>
		/// Initializations stuff
		/// </summary>
		private void DoInit()
		{
			// Must run first, because every later step reads the controls it creates.
			InitializeComponent();

			try
			{
				// The middle-tier load runs only when Channels is set; without it the controls
				// keep their designer values.
				if (Channels != null)
				{
					CurrentApp = Channels.ActiveChannel.CurrentApplication;
					GetDataFromMT();
				}
				// Index 1 is "2-PORT" in the designer list. The change raises TextChanged, which
				// runs InitLRL.
				calOpComboBox.SelectedIndex = 1;
				// Drops the first two unit entries when the strip has more than three. RemoveAt(0)
				// is called twice because the second entry moves to index 0 after the first
				// removal.
				if (IFBWSpinGroup.unitToolStrip.Items.Count > 3)
				{
					IFBWSpinGroup.unitToolStrip.Items.RemoveAt(0);
					IFBWSpinGroup.unitToolStrip.Items.RemoveAt(0);
				}

				// isExt is assigned after GetDataFromMT, so that first load sees false on a new
				// form; the Shown handler loads again with the value set here.
				if (SystemControl != null)
				{
					isExt = SystemControl.Configuration.IsExternalPortsTestSetOn;
				}
				
			}
			catch (Exception )
			{
			}
			// The handlers are attached after the load, so values set while loading cannot reach
			// them.
			startFreqSpinGroup.numericUpDown.ValueChanged += new EventHandler(stFreqUpDown_ValueChanged);
			stopFreqSpinGroup.numericUpDown.ValueChanged += new EventHandler(stpFreqUpDown_ValueChanged);
			pointsSpinGroup.numericUpDown.ValueChanged += new EventHandler(pointsUpDown_ValueChanged);
		}

		
		/// <summary>
		/// Get Data from MiddleTier.
		/// </summary>
		private void GetDataFromMT()
		{
            Exception err;
			
			try
			{
                // Mutes all three handlers while the limits and values below are set.
                fireStopChange = false;
                fireStartChange = false;
                firePointsChange = false;
			    // Stop may reach MaxFreqAllow and start may go down to MinFreqAllow. Each stays
			    // one increment away from the other's bound, so start can always be below stop.
			    // Example: allowed 10 to 100 with increments of 1 gives start 10 to 99 and stop 11
			    // to 100.
			    stopFreqSpinGroup.Maximum = (decimal)Channels.ActiveChannel.MaxFreqAllow;
                startFreqSpinGroup.Minimum = (decimal)Channels.ActiveChannel.MinFreqAllow;
                stopFreqSpinGroup.Minimum = startFreqSpinGroup.Minimum + startFreqSpinGroup.numericUpDown.Increment;
                startFreqSpinGroup.Maximum = stopFreqSpinGroup.Maximum - stopFreqSpinGroup.numericUpDown.Increment;

                // The current fields record the loaded values so AdjustNumbers has a fallback.
                stopFreqSpinGroup.SetValue(CurrentApp.StopRange, false);
                currentStop = (decimal)CurrentApp.StopRange;
                startFreqSpinGroup.SetValue(CurrentApp.StartRange, false);
                currentStart = (decimal)CurrentApp.StartRange;

                // At least two points; the upper bound comes from the channel.
                pointsSpinGroup.Minimum = 2;
                pointsSpinGroup.Maximum = Channels.ActiveChannel.MaxPointsAllow;
				pointsSpinGroup.numericUpDown.Value = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                currentPoints = (decimal)CurrentApp.LinearFrequencySweep.Frequency.NumPoints;

                // Both LRM and LRL show as the LRL/LRM choice; SetDataToMT writes that choice back
                // as LRM.
                if ((Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod == CalMethod.LRM) || (Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod == CalMethod.LRL))
                    lrMethodRadioButton.Checked = true;
                else
                    soMethodRadioButton.Checked = true;

                // The form always opens in manual mode.
                manualCalRadioButton.Checked = true;

                if (Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType == LineType.Coaxial)
                    coaxLTypeRadioButton.Checked = true;
                else
                    wvLTypeRadioButton.Checked = true;

			    // Index 3 is removed before index 2 so the second index still points where
			    // intended; on the designer list this drops "4-PORT" and then "3-PORT".
			    if (isExt && calOpComboBox.Items.Count > 4)
			    {
			        calOpComboBox.Items.RemoveAt(3);
			        calOpComboBox.Items.RemoveAt(2);
			    }
                // Stop goes to the channel maximum and points to 1000, replacing the values loaded
                // above.
                stopFreqSpinGroup.SetValue(Channels.ActiveChannel.MaxFreqAllow, false);
                pointsSpinGroup.SetValue(1000m, false);
                // These assignments drive the CheckedChanged handlers. When the second of points
                // and stop becomes checked, start is derived through CalcStart, which also sets
                // all three flags true again. Points is then unchecked and start checked, so
                // points is derived through CalcPoints. Setting stop to true a second time raises
                // no event because it is already checked. The form ends with start and stop
                // editable, and with points derived and its box disabled.
                editStart.Checked = false;
                editPoints.Checked = true;
                editStop.Checked = true;
                fireStopChange = true;
                fireStartChange = true;
                firePointsChange = true;
                editPoints.Checked = false;
                editStart.Checked = true;
                editStop.Checked = true;
				// May then replace start and stop according to the model and option string.
				InitTDValues();
			}
			catch(Exception ex)
			{
				// A failure here is logged, and the controls not yet set keep their previous
				// values.
				err = ex;
				WriteErrorToEventLog("Error in getting data from MiddleTier: " + err.Message);
			}
            try
            {
                // IFBW limits depend on the model: 10 to 300000 for the 2.5 GHz model, 10 to
                // 100000 for the 13 GHz model, and 10 to 500000 for any other. A null
                // SystemControl throws here, and the catch then applies 10 to 100000.
                switch (SystemControl.ValleNor)
                {
                    case ValleNor.VNA_2DOT5GHZ:
                        IFBWSpinGroup.Maximum = 300000;
                        IFBWSpinGroup.Minimum = 10;
                        break;
                    case ValleNor.VNA_13GHZ:
                        IFBWSpinGroup.Maximum = 100000;
                        IFBWSpinGroup.Minimum = 10;
                        break;
                    default:
                        IFBWSpinGroup.Maximum = 500000;
                        IFBWSpinGroup.Minimum = 10;
                        break;
                }
                IFBWSpinGroup.SetValue(CurrentApp.IFBWVal, false);
            }
            catch (Exception ex)
            {
                err = ex;
                WriteErrorToEventLog("Error in getting Constants fo IFBW: " + err.Message);
                IFBWSpinGroup.Maximum = 100000;
                IFBWSpinGroup.Minimum = 10;
                IFBWSpinGroup.SetValue(CurrentApp.IFBWVal, false);
            }
		}
		/// <summary>
		/// Sets start and stop from the model and the option string, with stop always 1000 times
		/// start. The codes are tested in order and the first found wins. Example: "004" on a 67 or
		/// 110 GHz model gives 4.5 MHz and 4.5 GHz. Nothing changes without SystemControl or when
		/// no listed code appears.
		/// </summary>
		private void InitTDValues()
		{
			// These defaults are overwritten below before they are used.
			ValleNor vnaModel = ValleNor.VNA_67GHZ;
		    Model AnaModel = Model.N5227;
			string HWOptions = "";
			const double VALUE_MHZ = 1e6 ;
			const double VALUE_GHZ = 1e9;

			if (SystemControl == null)
			{
				return;
			}

			vnaModel = SystemControl.ValleNor;
		    AnaModel = SystemControl.Configuration.ModelType;
			HWOptions = GetOptionStr();
            // The 110 GHz and 67 GHz models test only "004" and "010".
            if (vnaModel == ValleNor.VNA_110GHZ || vnaModel == ValleNor.VNA_67GHZ)
            {
                if (HWOptions.Contains(("004")))
                {
                    // Only the start handler is muted around its change; the stop change that
                    // follows is left to its handler.
                    fireStartChange = false;
                    startFreqSpinGroup.SetValue((4.5) * VALUE_MHZ, false);
                    fireStartChange = true;
                    stopFreqSpinGroup.SetValue((4.5) * VALUE_GHZ, false);
                }
                else if (HWOptions.Contains(("010")))
                {
                    fireStartChange = false;
                    startFreqSpinGroup.SetValue((8.5) * VALUE_MHZ, false);
                    fireStartChange = true;
                    stopFreqSpinGroup.SetValue((8.5) * VALUE_GHZ, false);
                }
            }
            else
            {
                // Only the 2.5 GHz and 13 GHz models and the N5227 type use these codes. Example:
                // "-040,002" contains none of "004", "010", "020" or "030", so "040" matches and
                // gives 40 MHz and 40 GHz. "-014,002" matches nothing and leaves start and stop
                // unchanged.
                if ((vnaModel == ValleNor.VNA_2DOT5GHZ) || (vnaModel == ValleNor.VNA_13GHZ) || (AnaModel == Model.N5227))
                {
                    if (HWOptions.Contains(("004")))
                    {
                        fireStartChange = false;
                        startFreqSpinGroup.SetValue((4.0) * VALUE_MHZ, false);
                        fireStartChange = true;
                        stopFreqSpinGroup.SetValue((4.0) * VALUE_GHZ, false);
                    }
                    else if (HWOptions.Contains(("010")))
                    {
                        fireStartChange = false;
                        startFreqSpinGroup.SetValue((8.0) * VALUE_MHZ, false);
                        fireStartChange = true;
                        stopFreqSpinGroup.SetValue((8.0) * VALUE_GHZ, false);
                    }
                    else if (HWOptions.Contains(("020")))
                    {
                        fireStartChange = false;
                        startFreqSpinGroup.SetValue((20.0) * VALUE_MHZ, false);
                        fireStartChange = true;
                        stopFreqSpinGroup.SetValue((20.0) * VALUE_GHZ, false);
                    }
                    else if (HWOptions.Contains(("030")))
                    {
                        fireStartChange = false;
                        startFreqSpinGroup.SetValue((30.0) * VALUE_MHZ, false);
                        fireStartChange = true;
                        stopFreqSpinGroup.SetValue((30.0) * VALUE_GHZ, false);
                    }
                    else if (HWOptions.Contains(("040")))
                    {
                        fireStartChange = false;
                        startFreqSpinGroup.SetValue((40.0) * VALUE_MHZ, false);
                        fireStartChange = true;
                        stopFreqSpinGroup.SetValue((40.0) * VALUE_GHZ, false);
                    }
                }
            }



		}

		/// <summary>
		/// Builds a comma-separated option string: a frequency code, then ",002" when the time
		/// domain option is available, then ",005" when the IO handler is available. Without
		/// SystemControl it returns "-010". Example: a 13 GHz model with FREQ14_013GHZ, the time
		/// domain option and a handler gives "-014,002,005".
		/// </summary>
		private string GetOptionStr()
		{
			string optionStr = string.Empty;			
			// Kept for any model outside the condition below, that is, other than the N5227 type
			// or the 2.5 GHz and 13 GHz models.
			string AppOption = "-010";

			if (SystemControl == null)
			{
				optionStr = AppOption;
				return optionStr;
			}

		    Model AnaModel = SystemControl.Configuration.ModelType;
            if (AnaModel == Model.N5227 || (SystemControl.ValleNor == ValleNor.VNA_2DOT5GHZ || SystemControl.ValleNor == ValleNor.VNA_13GHZ))
            {
                switch (SystemControl.SystemFreqOption)
                {
                    case FreqEnum.FREQ10_07GHZ:
                        AppOption = "-010";
                        break;

                    case FreqEnum.FREQ4_05GHZ:
                        AppOption = "-004";
                        break;

                    case FreqEnum.FREQ6_045GHZ:
                        AppOption = "-006";
                        break;

                    case FreqEnum.FREQ6_067GHZ:
                        AppOption = "-007";
                        break;

                    case FreqEnum.FREQ14_013GHZ:
                        AppOption = "-014";
                        break;

                    case FreqEnum.FREQ20_019GHZ:
                        AppOption = "-020";
                        break;

                    case FreqEnum.FREQ30_029GHZ:
                        AppOption = "-030";
                        break;

                    case FreqEnum.FREQ40_039GHZ:
                        AppOption = "-040";
                        break;

                    // An unlisted frequency option falls back by model: "-040" for 2.5 GHz, "-006"
                    // for 13 GHz, "-010" otherwise.
                    default:
                        if (SystemControl.ValleNor == ValleNor.VNA_2DOT5GHZ)
                        {
                            AppOption = "-040";
                        }
                        else if (SystemControl.ValleNor == ValleNor.VNA_13GHZ)
                        {
                            AppOption = "-006";
                        }
                        else
                        {
                            AppOption = "-010";
                        }

                        break;
                }
            }
			

			// Set optionStr to FreqOption;

			optionStr = AppOption;
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002 == true)
            {
                // Adding the int 2 to the string gives ",002".
                optionStr = optionStr + ",00";                
                optionStr = optionStr + 2;                
            }
            if (SystemControl.IOHandler.HandlerAvailable)
            {
                optionStr = optionStr + ",005";
            }

			return optionStr;
		}

		/// <summary>
		/// Set Data To MiddleTier
		/// </summary>
		/// <summary>
		/// Writes the form to the middle tier and tells whether it was taken; this form refuses
		/// nothing, so errMsg is left as it is.
		/// </summary>
		protected bool SetDataToMT(ref string errMsg)
		{
			SetDataToMT();
			return true;
		}

		/// <summary>
		/// Writes the sweep to the current application and commits it, then writes IFBW, the cal
		/// method and the line type. Nothing is written when Channels is null.
		/// </summary>
		private void SetDataToMT()
		{
		

			if (Channels == null)
			{
				return;
			}
            
            CurrentApp.LinearFrequencySweep.Frequency.StartFreq = startFreqSpinGroup.GetValue();
            // The cast drops any fraction of the points value.
            CurrentApp.LinearFrequencySweep.Frequency.NumPoints = (int)pointsSpinGroup.numericUpDown.Value;
            CurrentApp.LinearFrequencySweep.Frequency.StopFreq = stopFreqSpinGroup.GetValue();
            // Commit comes after the three sweep values; IFBW and the calibrator settings below
            // are written after it.
            CurrentApp.Commit();
			
            // An IFBW below 10 shown with the kth prefix is reset with SetValue(10.0, false)
            // before it is read back and stored.
            if (IFBWSpinGroup.GetValue() < 10 && IFBWSpinGroup.numericUpDown.TerminatorPrefix == Terminator.TerminatorPrefix.kth)
                IFBWSpinGroup.SetValue(10.0,false);
			CurrentApp.IFBWVal = IFBWSpinGroup.GetValue();

			// Method
			if (lrMethodRadioButton.Checked)
				Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod = CalMethod.LRM;
			else
				Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod = CalMethod.SOL;

			// Line type.
			if (coaxLTypeRadioButton.Checked)
				Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType = LineType.Coaxial;
			else if (wvLTypeRadioButton.Checked)
				Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType = LineType.Waveguide;
		}
        #endregion

		#region Control Events

		/// <summary>
		/// Edit cal Params..
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEditCalParams_Click(object sender, EventArgs e)
		{
			// Saves the channel's method and line type, replaces them with the form's choices so
			// the named dialog opens for them, and restores the saved values right after
			// ChangeActiveDialogs returns. The form's choices stay off the channel until
			// SetDataToMT runs.
			CalMethod calMethodO = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod;
			LineType lineTypeO = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType;

			Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod = (soMethodRadioButton.Checked ? CalMethod.SOL : CalMethod.LRM);
			Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType =  (coaxLTypeRadioButton.Checked ? LineType.Coaxial : LineType.Waveguide);
			string dlgName = GetEditCalParamDialogName();
			dialogControlerRef.ChangeActiveDialogs(dlgName, false);
			Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod = calMethodO;
			Channels.ActiveChannel.TransmisionReflection.RFCalibrator.LineType = lineTypeO;
		}
        /// <summary>
        /// The name depends on the line type and isExt.
        /// </summary>
        private string GetEditCalParam1P()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                dialogName = isExt? "OnePortCoaxialDlg" : "OnePortTwoPortCoaxialDlgKrakatoa";
            }
            else
            {
                dialogName = isExt ? "OnePortWaveguideDlg" : "OnePortTwoPortWaveguideDlg";
            }
            return dialogName;
        }

        /// <summary>
        /// Line type, method (SOLT/SOLR or LRL/LRM) and isExt select one of eight names.
        /// </summary>
        private string GetEditCalParam2P()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "TwoPortWFourPortCoaxialDlg" : "TwoPortWTwoPortCoaxialDlgKrakatoa";
                else
                    dialogName = isExt ? "TwoPortWFourPortLRLCoaxialDlg" : "TwoPortLRLCoaxDialogKrakatoa";
            }
            else
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "TwoPortWFourPortWaveguideDlg" : "TwoPortWTwoPortWaveguideDlg";
                else
                    dialogName = isExt ? "TwoPortWFourPortLRLWaveguideDlg" : "TwoPortLRLWvgdDialog";
            }
            return dialogName;
        }

        /// <summary>
        /// Without the external test set, the two-port dialog names are used.
        /// </summary>
        private string GetEditCalParam3P()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "ThreePortCalCoaxialDlg" : "TwoPortWTwoPortCoaxialDlgKrakatoa";
                else
                    dialogName = isExt ? "ThreePortCalLRLCoaxial" : "TwoPortLRLCoaxDialog";
            }
            else
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "ThreePortCalWaveguideDlg" : "TwoPortWTwoPortWaveguideDlg";
                else
                    dialogName = isExt ? "ThreePortCalLRLWaveguideDlg" : "TwoPortLRLWvgdDialog";
            }
            return dialogName;
        }

        /// <summary>
        /// As for three ports: without the external test set, the two-port names are used.
        /// </summary>
        private string GetEditCalParam4P()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "FourPortCalCoaxial" : "TwoPortWTwoPortCoaxialDlgKrakatoa";
                else
                    dialogName = isExt ? "FourPortCalLRLCoaxialDlg" : "TwoPortLRLCoaxDialog";
            }
            else
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "FourPortCalWaveguide" : "TwoPortWTwoPortWaveguideDlg";
                else
                    dialogName = isExt ? "FourPortCalLRLWaveguideDlg" : "TwoPortLRLWvgdDialog";
            }
            return dialogName;
        }

        private string GetEditCalParamTR()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                dialogName = isExt ? "TFRCoaxDlg2" : "TFRTwoPortCoaxDlgKrakatoa";
            }
            else
            {
                dialogName = isExt ? "TFRWaveguideDlg" : "TFRTwoPortWaveguideDlg";
            }
            return dialogName;
        }

        /// <summary>
        /// With LRL/LRM selected, the response dialog is the same whether or not isExt is set.
        /// </summary>
        private string GetEditCalParamREF()
        {
            string dialogName = "";
            if (coaxLTypeRadioButton.Checked)
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "ResponseCoaxDlg" : "ResponseTwoPortCoaxDlgKrakatoa";
                else
                    dialogName = "ResponseCoaxDlg";
            }
            else
            {
                if (soMethodRadioButton.Checked)
                    dialogName = isExt ? "ResponseWaveguideDlg" : "ResponseTwoPortWaveguideDlg";
                else
                    dialogName = "ResponseWaveguideDlg"; 
            }
            return dialogName;
        }


        /// <summary>
        /// In auto mode the name depends only on the operation and isExt: "1-PORT", "4-PORT", or
        /// two-port for anything else. In manual mode each operation has its own helper, and
        /// unknown text gives "OnePortCoaxialDlg".
        /// </summary>
        protected virtual string GetEditCalParamDialogName()
		{
			string dialogName = "";
			// Auto Cal
			if (autoCalRadioButton.Checked)
			{
                if (calOpComboBox.Text == "1-PORT")
                    dialogName = isExt ? "AutoCalOnePortDlg" : "AutoCalOnePortWTwoPortsDlgKrakatoa";
                else if (calOpComboBox.Text == "4-PORT")
                    dialogName = "AutoCalFourPortDlg";
                else
                    dialogName = isExt ? "AutoCalTwoPortDlg" : "AutoCalTwoPortWTwoPortsDlgKrakatoa";
			}
			// Manual Cal
			else
			{
                string opType = calOpComboBox.Text;
                switch (opType)
                {
                    case "1-PORT":
                        dialogName = GetEditCalParam1P();                        
                        break;
                    case "2-PORT":
                        dialogName = GetEditCalParam2P();
                        break;
                    case "3-PORT":
                        dialogName = GetEditCalParam3P();
                        break;
                    case "4-PORT":
                        dialogName = GetEditCalParam4P();
                        break;
                    case "Transmission":
                        dialogName = GetEditCalParamTR();
                        break;
                    case "Reflection":
                        dialogName = GetEditCalParamREF();
                        break;
                    default:
                        dialogName = "OnePortCoaxialDlg";
                        break;                                              
                }                
            }

			return dialogName;
		}
        #endregion

        /// <summary>
        /// True only when Start and Stop are whole numbers and Stop is a whole multiple of Start.
        /// Multiplying by isRound, which is 1, leaves the inputs unchanged. Examples: (4, 12) is
        /// true, (3, 10) is false because 10/3 is not whole, and (2.5, 10) is false. A Start of 0
        /// throws DivideByZeroException, as decimal division by zero does.
        /// </summary>
        private bool AreRoundNumbers(decimal Start,decimal Stop)
        {
            decimal isRound = 1;
            decimal startRemainder = (Start * isRound) - Math.Floor((Start * isRound));
            decimal stopRemainder = (Stop * isRound) - Math.Floor((Stop * isRound));
            decimal modulus = Stop / Start;
            if ((modulus != Math.Floor(modulus)) ||
                (startRemainder != 0) ||
                (stopRemainder != 0))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Up to three searches for round values. First, Stop rises by IncStop with Start = Stop /
        /// Points. Then, from the original values, Start falls by IncStart with Stop = Start *
        /// Points. Last, Start rises the same way. If all three fail, start and stop revert to the
        /// current fields. Points is passed by value, so changes to it stay local. Example: Points
        /// 3, Stop 10, IncStop 1: Stop 11 gives Start 3.667, then Stop 12 gives Start 4, and (4,
        /// 12) is round.
        /// </summary>
        private void AdjustNumbers(ref decimal Start,ref decimal Stop,decimal Points,decimal MaxStart,decimal MinStart,decimal MaxStop,decimal IncStart,decimal IncStop)
        {
           //first try incrementing Stop to adjust numbers
            decimal oldStop = Stop;
            decimal oldStart = Start;
            // The loop also keeps going while Start is below MinStart, even past MaxStop.
            while ((!AreRoundNumbers(Start, Stop) && (Stop <= MaxStop)) || Start < MinStart)
            {                
                // Stop is floored before each step, so stepping proceeds from whole numbers.
                Stop = Math.Floor(Stop);
                Points = Math.Floor(Points);
                Stop += IncStop;
                Start = Stop / Points;
            }
            if (!AreRoundNumbers(Start, Stop))// we didn't succeed at adjusting numbers
            {
                //now lets decrement start and see what happens.. it should keep points....
                Stop = oldStop;
                Start = oldStart;
                // Lowering stops once Start falls below MinStart.
                while (!AreRoundNumbers(Start, Stop) && (Start >= MinStart))
                {
                    Start = Math.Floor(Start);
                    Points = Math.Floor(Points);
                    Start -= IncStart;
                    Stop = Start * Points;
                }
                if (!AreRoundNumbers(Start, Stop))//still not succedd time to increment Ouch!!
                {
                    Stop = oldStop;
                    Start = oldStart;
                    while (!AreRoundNumbers(Start, Stop) && (Start <= MaxStart))
                    {
                        Start = Math.Floor(Start);
                        Points = Math.Floor(Points);
                        Start += IncStart;
                        Stop = Start * Points;
                    }
                }
            }
            // When no search succeeded, start and stop fall back to the last accepted values.
            if (!AreRoundNumbers(Start, Stop))
            {
                Start = currentStart;
                Stop = currentStop;
                Points = currentPoints;
            }
        }
        /// <summary>
        /// Derives start from the OldValue of stop and points: Start = Stop / Points, clamped to
        /// the start limits with Stop recomputed as Start * Points, then passed through
        /// AdjustNumbers. All three are then written back and recorded. Example: stop 4,000,000,000
        /// and 1000 points give start 4,000,000, which is already round.
        /// </summary>
        private void CalcStart()
        {
            fireStartChange = false;
            firePointsChange = false;
            fireStopChange = false;
            decimal Start = startFreqSpinGroup.OldValue;
            decimal Stop = stopFreqSpinGroup.OldValue;
            decimal Points = pointsSpinGroup.OldValue;
            decimal StartInc = startFreqSpinGroup.numericUpDown.Increment;
            decimal StopInc = stopFreqSpinGroup.numericUpDown.Increment;

            // Zero points sets start to 0 and skips the division; the current fields are still
            // refreshed.
            if (Points == 0)
            {
                startFreqSpinGroup.SetValue(0m, false);
            }
            else
            {
                Start = Stop / Points;
                if (Start < startFreqSpinGroup.Minimum)
                {
                    Start = startFreqSpinGroup.Minimum;
                    Stop = Start * Points;
                }
                if (Start > startFreqSpinGroup.Maximum)
                {
                    Start = startFreqSpinGroup.Maximum;
                    Stop = Start * Points;
                }
                AdjustNumbers(ref Start, ref Stop, Points, startFreqSpinGroup.Maximum, startFreqSpinGroup.Minimum, stopFreqSpinGroup.Maximum, StartInc, StopInc);
                startFreqSpinGroup.SetValue(Start, false);
                stopFreqSpinGroup.SetValue(Stop, false);
                pointsSpinGroup.SetValue(Points, false);
            }

            currentPoints = pointsSpinGroup.GetValueDec();
            currentStart = startFreqSpinGroup.GetValueDec();
            currentStop = stopFreqSpinGroup.GetValueDec();
            fireStartChange = true;
            firePointsChange = true;
            fireStopChange = true;
        }

        /// <summary>
        /// Derives stop as start times points, clamped to the stop limits with start recomputed.
        /// Example: start 4,500,000 and 1000 points give stop 4,500,000,000.
        /// </summary>
        private void CalcStop()
        {
            fireStartChange = false;
            firePointsChange = false;
            fireStopChange = false;
            decimal Start = startFreqSpinGroup.OldValue;
            decimal Stop = stopFreqSpinGroup.OldValue;
            decimal Points = pointsSpinGroup.OldValue;
            decimal StartInc = startFreqSpinGroup.numericUpDown.Increment;
            decimal StopInc = stopFreqSpinGroup.numericUpDown.Increment;


            Stop = Start * Points;
            if (Stop < stopFreqSpinGroup.Minimum)
            {
                Stop = stopFreqSpinGroup.Minimum;
                Start = Stop / Points;
            }

            if (Stop > stopFreqSpinGroup.Maximum)
            {
                Stop = stopFreqSpinGroup.Maximum;
                Start = Stop / Points;
            }
            AdjustNumbers(ref Start, ref Stop, Points, startFreqSpinGroup.Maximum, startFreqSpinGroup.Minimum, stopFreqSpinGroup.Maximum, StartInc, StopInc);
            startFreqSpinGroup.SetValue(Start, false);
            stopFreqSpinGroup.SetValue(Stop, false);
            pointsSpinGroup.SetValue(Points, false);
            currentPoints = pointsSpinGroup.GetValueDec();
            currentStart = startFreqSpinGroup.GetValueDec();
            currentStop = stopFreqSpinGroup.GetValueDec();
            fireStartChange = true;
            firePointsChange = true;
            fireStopChange = true;
        }

        /// <summary>
        /// Derives points as stop / start, clamped to the points limits with stop recomputed.
        /// Points is then floored and start recomputed as stop / points. Example: start 3, stop 10
        /// gives 3.333, floored to 3, so start becomes 10/3; AdjustNumbers then gives start 4 and
        /// stop 12 with 3 points.
        /// </summary>
        private void CalcPoints()
        {
            fireStartChange = false;
            firePointsChange = false;
            fireStopChange = false;
            decimal Start = startFreqSpinGroup.OldValue;
            decimal Stop = stopFreqSpinGroup.OldValue;
            decimal Points = pointsSpinGroup.OldValue;
            decimal StartInc = startFreqSpinGroup.numericUpDown.Increment;
            decimal StopInc = stopFreqSpinGroup.numericUpDown.Increment;


            Points = Stop / Start;
            if (Points < pointsSpinGroup.Minimum)
            {
                Points = pointsSpinGroup.Minimum;
                Stop = Start * Points;
            }
            if (Points > pointsSpinGroup.Maximum)
            {
                Points = pointsSpinGroup.Maximum;
                Stop = Start * Points;
            }
            Points = Math.Floor(Points);
            Start = Stop / Points;

            AdjustNumbers(ref Start, ref Stop, Points, startFreqSpinGroup.Maximum, startFreqSpinGroup.Minimum, stopFreqSpinGroup.Maximum, StartInc, StopInc);
            startFreqSpinGroup.SetValue(Start, false);
            stopFreqSpinGroup.SetValue(Stop, false);
            pointsSpinGroup.SetValue(Points, false);
            currentPoints = pointsSpinGroup.GetValueDec();
            currentStart = startFreqSpinGroup.GetValueDec();
            currentStop = stopFreqSpinGroup.GetValueDec();
            fireStartChange = true;
            firePointsChange = true;
            fireStopChange = true;
        }
        
        /// <summary>
        /// All three check-box handlers follow one rule. Ticking a box when the other two are
        /// ticked is undone and the box disabled. Ticking it beside one other enables its spin
        /// group, disables the remaining box and derives that value. Unticking disables its spin
        /// group and re-enables the other two boxes.
        /// </summary>
        private void editStart_CheckedChanged(object sender, EventArgs e)
        {
            if (editStart.Checked)
            {
                if (editPoints.Checked && editStop.Checked)
                {
                    // Setting Checked to false re-enters this handler and runs its else branch
                    // first; the lines after it then disable the box and the spin group.
                    editStart.Checked = false;
                    editStart.Enabled = false;
                    startFreqSpinGroup.Enabled = false;
                }
                else
                {
                    startFreqSpinGroup.Enabled = true;
                    // With points ticked, stop is derived; with stop ticked, points is derived;
                    // ticked alone, nothing is derived.
                    if (editPoints.Checked)
                    {
                        editStop.Enabled = false;
                        CalcStop();
                    }
                    else if (editStop.Checked)
                    {
                        editPoints.Enabled = false;
                        CalcPoints();
                    }

                }
            }
            else
            {
                startFreqSpinGroup.Enabled = false;
                editPoints.Enabled = true;
                editStop.Enabled = true;
            }
        }

        /// <summary>
        /// With start ticked, points is derived; with points ticked, start is derived.
        /// </summary>
        private void editStop_CheckedChanged(object sender, EventArgs e)
        {
            if (editStop.Checked)
            {
                if (editPoints.Checked && editStart.Checked)
                {
                    editStop.Checked = false;
                    editStop.Enabled = false;
                    stopFreqSpinGroup.Enabled = false;
                }
                else
                {
                    stopFreqSpinGroup.Enabled = true;
                    if (editStart.Checked)
                    {
                        editPoints.Enabled = false;
                        CalcPoints();
                    }
                    else if (editPoints.Checked)
                    {
                        editStart.Enabled = false;
                        CalcStart();
                    }

                }
            }
            else
            {
                stopFreqSpinGroup.Enabled = false;
                editPoints.Enabled = true;
                editStart.Enabled = true;
            }
        }

        /// <summary>
        /// With start ticked, stop is derived; with stop ticked, start is derived.
        /// </summary>
        private void editPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (editPoints.Checked)
            {
                if (editStop.Checked && editStart.Checked)
                {
                    editPoints.Checked = false;
                    editPoints.Enabled = false;
                    pointsSpinGroup.Enabled = false;
                }
                else
                {
                    pointsSpinGroup.Enabled = true;
                    if (editStart.Checked)
                    {
                        editStop.Enabled = false;
                        CalcStop();
                    }
                    else if (editStop.Checked)
                    {
                        editStart.Enabled = false;
                        CalcStart();
                    }

                }
            }
            else
            {
                pointsSpinGroup.Enabled = false;
                editStart.Enabled = true;
                editStop.Enabled = true;
            }
        }

        /// <summary>
        /// A change to a ticked quantity derives the unticked one. For start: with points ticked
        /// stop is derived, otherwise points is.
        /// </summary>
        private void stFreqUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!fireStartChange)
                return;
            if (!editStart.Checked)
                return;
            if (editPoints.Checked)
            {
                CalcStop();
            }
            else
            {
                CalcPoints();
            }
        }

        /// <summary>
        /// With start ticked stop is derived, otherwise start is.
        /// </summary>
        private void pointsUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!firePointsChange)
                return;
            if (!editPoints.Checked)
                return;
            if (editStart.Checked)
            {
                CalcStop();
            }
            else
            {
                CalcStart();
            }
            
        }

        /// <summary>
        /// With points ticked start is derived, otherwise points is.
        /// </summary>
        private void stpFreqUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!fireStopChange)
                return;
            if (!editStop.Checked)
                return; 
            if (editPoints.Checked)
            {
                CalcStart();
            }
            else
            {
                CalcPoints();
            }
        }
		#region Events
        /// <summary>
        /// Any operation change checks again whether LRL/LRM is allowed.
        /// </summary>
        private void calOpComboBox_TextChanged(object sender, EventArgs e)
        {
            InitLRL();
        }
        /// <summary>
        /// For "1-PORT" or the 2.5 GHz model, LRL/LRM is disabled and SOLT/SOLR selected; otherwise
        /// LRL/LRM is enabled and the selection is left as it is.
        /// </summary>
        protected virtual void InitLRL()
        {
            if ((calOpComboBox.Text == "1-PORT") || (SystemControl != null && SystemControl.ValleNor == ValleNor.VNA_2DOT5GHZ))//LRL not valid for 1-port calibrations
            {
                lrMethodRadioButton.Enabled = false;
                soMethodRadioButton.Checked = true;
            }
            else
            {
                lrMethodRadioButton.Enabled = true;
            }
        }

		/// <summary>
		/// Writes the settings first. After the message box, sets CalType and a menu topic by mode
		/// and operation, switches menus and closes. Unknown operation text leaves CalType
		/// unchanged. On an exception it switches to menuName, which manual mode assigns only after
		/// its first two menu calls, and the form closes either way.
		/// </summary>
		protected virtual void btnPerformCal_Click(object sender, EventArgs e)					
		{
			SetDataToMT();

			string dialogName = "";
			string menuName = "";

            // The menu changes and Close run only inside this OK check.
            if (MessageBox.Show("Please use right menu to complete the Cal", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {

                try
                {
                    // Auto Cal
                    if (autoCalRadioButton.Checked)
                    {
                        menuName = "RFCalPerformAutoCalMenu";
                        switch (calOpComboBox.Text)
                        {
                            case "1-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TRC1P;
                                dialogName = isExt ? "AutoCal1PortCalSetupMenu_4PortVNA" : "AutoCal1PortCalSetupMenu";
                                break;
                            case "2-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TR;
                                dialogName = !isExt ? "AutoCal2PortCalSetupMenu" : "AutoCal2PortCalSetupMenu_4PortVNA";
                                break;
                            case "4-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TRC4P;
                                dialogName = "AutoCal4PortCalSetupMenu_4PortVNA";
                                break;
                            default:
                                dialogName = isExt ? "AutoCal2PortCalSetupMenu_4PortVNA" : "AutoCal2PortCalSetupMenu";
                                break;
                        }
                        // Set dialog name in Menu 
                        menuControlerRef.MenuCollection["RFCalAutoCalMenu"].TopicString = dialogName;
                        menuControlerRef.ChangeActiveMenu("RFCalAutoCalMenu");
                    }

                        // Manual Cal
                    else
                    {
                        // Manual mode passes through RFCalPerformCalMenu before the setup menu,
                        // whose topic string is set to the chosen name.
                        menuControlerRef.TopicString = "CalibrateMenu";
                        menuControlerRef.ChangeActiveMenu("RFCalPerformCalMenu");
                        menuName = "RFCalPerformCalMenu";

                        string opType = calOpComboBox.Text;

                        switch (opType)
                        {
                            case "1-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TRC1P;
                                dialogName = isExt ? "OnePortCalMenu_4PortVNA" : "OnePortCalMenu";
                                break;
                            case "2-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TR;
                                dialogName = isExt ? "TwoPortCalMenu_4PortVNA" : "TwoPortCalMenu";
                                break;
                            case "3-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TRC3P;
                                dialogName = "ThreePortCalMenu_4PortVNA";
                                break;
                            case "4-PORT":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.TRC4P;
                                dialogName = "FourPortCalMenu_4PortVNA";
                                break;
                            case "Transmission":
                                // Without the external test set the type is S21, with it
                                // S21_4Port.
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = isExt ? CalType.S21_4Port : CalType.S21;
                                dialogName = isExt ? "TransResponseMenu_4PortVNA" : "TransResponseMenu";
                                break;
                            case "Reflection":
                                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType = CalType.S11;
                                dialogName = isExt ? "ReflResponseMenu_4PortVNA" : "ReflResponseMenu";
                                break;
                            default:
                                dialogName = "TwoPortCalMenu";
                                break;
                        }
                        menuControlerRef.MenuCollection["RFCalPerform1PortCalSetupMenu"].TopicString = dialogName;
                        menuControlerRef.ChangeActiveMenu("RFCalPerform1PortCalSetupMenu");
                    }
                }
                catch (Exception )
                {
                    // Back to previous menu
                    menuControlerRef.ChangeActiveMenu(menuName);
                }
                Close();
            }
		}
		/// <summary>
		/// Writes the settings without closing the form.
		/// </summary>
		private void applyBtn_Click(object sender, EventArgs e)
		{
			SetDataToMT();	
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Both the auto and manual radio buttons are wired here, so this runs twice per switch;
		/// UpdateCalop gives the same result for a given state.
		/// </summary>
		private void manualCalRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCalop();
		}

		/// <summary>
		/// The cal operation list for the cal mode (the handler above); a form whose list is
		/// bound to a data source overrides it.
		/// </summary>
		protected virtual void UpdateCalop()
		{
			// Auto mode removes Transmission and Reflection. A selection above index 1 is first
			// reset to 0, so "Reflection" at index 5 becomes "1-PORT"; "3-PORT" and "4-PORT" are
			// reset the same way. Manual mode appends the two items at the end if they are
			// missing.
			if (!manualCalRadioButton.Checked)
			{
				if (calOpComboBox.Items.IndexOf("Transmission") > 0)
				{
					calOpComboBox.SelectedIndex = (calOpComboBox.SelectedIndex > 1 ? 0 : calOpComboBox.SelectedIndex);
					calOpComboBox.Items.Remove("Transmission");
				}
				if (calOpComboBox.Items.IndexOf("Reflection") > 0)
				{
					calOpComboBox.SelectedIndex = (calOpComboBox.SelectedIndex > 1 ? 0 : calOpComboBox.SelectedIndex);
					calOpComboBox.Items.Remove("Reflection");
				}
			}
			else
			{
				if (calOpComboBox.Items.IndexOf("Transmission") < 0)
					calOpComboBox.Items.Add("Transmission");
				if (calOpComboBox.Items.IndexOf("Reflection") < 0)
					calOpComboBox.Items.Add("Reflection");
			}
		}

		/// <summary>
		/// Rebuilds the list from scratch. It always holds 1-PORT and 2-PORT. With isExt, manual
		/// adds 3-PORT, 4-PORT, Transmission and Reflection, and auto adds only 4-PORT. Without
		/// isExt, only manual adds Transmission and Reflection. The first item is then selected.
		/// </summary>
		protected virtual void InitCalOP()
		{
			calOpComboBox.Items.Clear();
            calOpComboBox.Items.Add("1-PORT");
            calOpComboBox.Items.Add("2-PORT");

		    if (isExt)
		    {
                if(manualCalRadioButton.Checked)
                {
                    calOpComboBox.Items.Add("3-PORT");
                    calOpComboBox.Items.Add("4-PORT");
                    calOpComboBox.Items.Add("Transmission");
                    calOpComboBox.Items.Add("Reflection");
                }
                else
                { 
                    calOpComboBox.Items.Add("4-PORT");
                }
		    }
		    else
		    {
                if (manualCalRadioButton.Checked)
                {
                    calOpComboBox.Items.Add("Transmission");
                    calOpComboBox.Items.Add("Reflection");
                }
		    }

            calOpComboBox.SelectedIndex = 0;
		}
	   	
		/// <summary>
		/// VNA App Opened
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TDHarmonicCal_Shown(object sender, EventArgs e)
		{
			// Loads again when shown, then refreshes isExt and runs InitLRL and InitCalOP. Since
			// GetDataFromMT checks manual mode, the rebuilt list is the manual one, replacing any
			// items trimmed earlier.
			if (Channels != null)
			{
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
				GetDataFromMT();
			}
			else
			{
				WriteErrorToEventLog("OnShow: Channel collection is null ");
			}

			if (SystemControl != null)
			{
				isExt = SystemControl.Configuration.IsExternalPortsTestSetOn;
				InitLRL();
				InitCalOP();
			}
			else
			{
				WriteErrorToEventLog("OnShow: SystemControl is null ");
			}
		}
        #endregion
      

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the form. The combo box starts with all six operations, and both cal mode radio
        /// buttons share one handler. Start, points and stop start disabled with their boxes
        /// unchecked. Check boxes, buttons, combo text and Shown are wired here; the spin group
        /// ValueChanged handlers are attached in DoInit.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDHarmonicCal));
            this.InfoMsgLabel = new System.Windows.Forms.Label();
            this.HarmCalSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.IFBWSpinGroup = new SpinGroup();
            this.stopFreqSpinGroup = new SpinGroup();
            this.pointsSpinGroup = new SpinGroup();
            this.startFreqSpinGroup = new SpinGroup();
            this.editStop = new System.Windows.Forms.CheckBox();
            this.editPoints = new System.Windows.Forms.CheckBox();
            this.editStart = new System.Windows.Forms.CheckBox();
            this.IFBWLabel = new System.Windows.Forms.Label();
            this.stpFreqLabel = new System.Windows.Forms.Label();
            this.NPointsLabel = new System.Windows.Forms.Label();
            this.staFreqLabel = new System.Windows.Forms.Label();
            this.CalDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.manCalOpLabel = new System.Windows.Forms.Label();
            this.calOpComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.autoCalRadioButton = new System.Windows.Forms.RadioButton();
            this.manualCalRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.coaxLTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.wvLTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.soMethodRadioButton = new System.Windows.Forms.RadioButton();
            this.lrMethodRadioButton = new System.Windows.Forms.RadioButton();
            this.calMethodLabel = new System.Windows.Forms.Label();
            this.btnEditCalParams = new System.Windows.Forms.Button();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.CalSetupLabel = new System.Windows.Forms.Label();
            this.selCalLabel = new System.Windows.Forms.Label();
            this.btnPerformCal = new System.Windows.Forms.Button();
            this.applyBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.HarmCalSetupGroupBox.SuspendLayout();
            this.CalDetailsGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.applyBtn);
            this.scrollablePanel.Controls.Add(this.btnPerformCal);
            this.scrollablePanel.Controls.Add(this.InfoMsgLabel);
            this.scrollablePanel.Controls.Add(this.CalDetailsGroupBox);
            this.scrollablePanel.Controls.Add(this.HarmCalSetupGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(562, 410);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(562, 410);
            this.toolStripContainer.Size = new System.Drawing.Size(562, 410);
            this.InfoMsgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoMsgLabel.AutoSize = true;
            this.InfoMsgLabel.Location = new System.Drawing.Point(82, 7);
            this.InfoMsgLabel.Name = "InfoMsgLabel";
            this.InfoMsgLabel.Size = new System.Drawing.Size(375, 13);
            this.InfoMsgLabel.TabIndex = 0;
            this.InfoMsgLabel.Text = "Bandpass mode measurements can be made without performing Low Pass Cal";
            this.HarmCalSetupGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HarmCalSetupGroupBox.Controls.Add(this.IFBWSpinGroup);
            this.HarmCalSetupGroupBox.Controls.Add(this.stopFreqSpinGroup);
            this.HarmCalSetupGroupBox.Controls.Add(this.pointsSpinGroup);
            this.HarmCalSetupGroupBox.Controls.Add(this.startFreqSpinGroup);
            this.HarmCalSetupGroupBox.Controls.Add(this.editStop);
            this.HarmCalSetupGroupBox.Controls.Add(this.editPoints);
            this.HarmCalSetupGroupBox.Controls.Add(this.editStart);
            this.HarmCalSetupGroupBox.Controls.Add(this.IFBWLabel);
            this.HarmCalSetupGroupBox.Controls.Add(this.stpFreqLabel);
            this.HarmCalSetupGroupBox.Controls.Add(this.NPointsLabel);
            this.HarmCalSetupGroupBox.Controls.Add(this.staFreqLabel);
            this.HarmCalSetupGroupBox.Location = new System.Drawing.Point(11, 37);
            this.HarmCalSetupGroupBox.Name = "HarmCalSetupGroupBox";
            this.HarmCalSetupGroupBox.Size = new System.Drawing.Size(538, 150);
            this.HarmCalSetupGroupBox.TabIndex = 1;
            this.HarmCalSetupGroupBox.TabStop = false;
            this.HarmCalSetupGroupBox.Text = "Harmonic Cal Setup";
            this.IFBWSpinGroup.AutoSize = true;
            this.IFBWSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IFBWSpinGroup.Location = new System.Drawing.Point(189, 105);
            this.IFBWSpinGroup.Name = "IFBWSpinGroup";
            this.IFBWSpinGroup.Size = new System.Drawing.Size(341, 29);
            this.IFBWSpinGroup.TabIndex = 14;
            this.IFBWSpinGroup.UnitParamLabel = "IFBW";
            this.IFBWSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.kpa;
            this.stopFreqSpinGroup.AutoSize = true;
            this.stopFreqSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stopFreqSpinGroup.Enabled = false;
            this.stopFreqSpinGroup.Location = new System.Drawing.Point(189, 76);
            this.stopFreqSpinGroup.Name = "stopFreqSpinGroup";
            this.stopFreqSpinGroup.Size = new System.Drawing.Size(341, 29);
            this.stopFreqSpinGroup.TabIndex = 13;
            this.stopFreqSpinGroup.UnitParamLabel = "Stop";
            this.stopFreqSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.kpa;
            this.pointsSpinGroup.AutoSize = true;
            this.pointsSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pointsSpinGroup.Enabled = false;
            this.pointsSpinGroup.Location = new System.Drawing.Point(189, 46);
            this.pointsSpinGroup.Name = "pointsSpinGroup";
            this.pointsSpinGroup.Size = new System.Drawing.Size(341, 29);
            this.pointsSpinGroup.TabIndex = 12;
            this.pointsSpinGroup.UnitParamLabel = "Start Range";
            this.pointsSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.none;
            this.startFreqSpinGroup.AutoSize = true;
            this.startFreqSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.startFreqSpinGroup.Enabled = false;
            this.startFreqSpinGroup.Location = new System.Drawing.Point(189, 16);
            this.startFreqSpinGroup.Name = "startFreqSpinGroup";
            this.startFreqSpinGroup.Size = new System.Drawing.Size(341, 29);
            this.startFreqSpinGroup.TabIndex = 11;
            this.startFreqSpinGroup.UnitParamLabel = "Start";
            this.startFreqSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.kpa;
            this.editStop.AutoSize = true;
            this.editStop.Location = new System.Drawing.Point(168, 83);
            this.editStop.Name = "editStop";
            this.editStop.Size = new System.Drawing.Size(15, 14);
            this.editStop.TabIndex = 10;
            this.editStop.UseVisualStyleBackColor = true;
            this.editStop.CheckedChanged += new System.EventHandler(this.editStop_CheckedChanged);
            this.editPoints.AutoSize = true;
            this.editPoints.Location = new System.Drawing.Point(168, 53);
            this.editPoints.Name = "editPoints";
            this.editPoints.Size = new System.Drawing.Size(15, 14);
            this.editPoints.TabIndex = 9;
            this.editPoints.UseVisualStyleBackColor = true;
            this.editPoints.CheckedChanged += new System.EventHandler(this.editPoints_CheckedChanged);
            this.editStart.AutoSize = true;
            this.editStart.Location = new System.Drawing.Point(168, 23);
            this.editStart.Name = "editStart";
            this.editStart.Size = new System.Drawing.Size(15, 14);
            this.editStart.TabIndex = 8;
            this.editStart.UseVisualStyleBackColor = true;
            this.editStart.CheckedChanged += new System.EventHandler(this.editStart_CheckedChanged);
            this.IFBWLabel.AutoSize = true;
            this.IFBWLabel.Location = new System.Drawing.Point(6, 112);
            this.IFBWLabel.Name = "IFBWLabel";
            this.IFBWLabel.Size = new System.Drawing.Size(34, 13);
            this.IFBWLabel.TabIndex = 6;
            this.IFBWLabel.Text = "IFBW";
            this.stpFreqLabel.AutoSize = true;
            this.stpFreqLabel.Location = new System.Drawing.Point(6, 83);
            this.stpFreqLabel.Name = "stpFreqLabel";
            this.stpFreqLabel.Size = new System.Drawing.Size(82, 13);
            this.stpFreqLabel.TabIndex = 4;
            this.stpFreqLabel.Text = "Stop Frequency";
            this.NPointsLabel.AutoSize = true;
            this.NPointsLabel.Location = new System.Drawing.Point(6, 53);
            this.NPointsLabel.Name = "NPointsLabel";
            this.NPointsLabel.Size = new System.Drawing.Size(58, 13);
            this.NPointsLabel.TabIndex = 1;
            this.NPointsLabel.Text = "# of Points";
            this.staFreqLabel.AutoSize = true;
            this.staFreqLabel.Location = new System.Drawing.Point(6, 23);
            this.staFreqLabel.Name = "staFreqLabel";
            this.staFreqLabel.Size = new System.Drawing.Size(148, 13);
            this.staFreqLabel.TabIndex = 0;
            this.staFreqLabel.Text = "Start Frequency = Step Size =";
            this.CalDetailsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CalDetailsGroupBox.Controls.Add(this.manCalOpLabel);
            this.CalDetailsGroupBox.Controls.Add(this.calOpComboBox);
            this.CalDetailsGroupBox.Controls.Add(this.groupBox1);
            this.CalDetailsGroupBox.Controls.Add(this.groupBox3);
            this.CalDetailsGroupBox.Controls.Add(this.groupBox2);
            this.CalDetailsGroupBox.Controls.Add(this.calMethodLabel);
            this.CalDetailsGroupBox.Controls.Add(this.btnEditCalParams);
            this.CalDetailsGroupBox.Controls.Add(this.lineTypeLabel);
            this.CalDetailsGroupBox.Controls.Add(this.CalSetupLabel);
            this.CalDetailsGroupBox.Controls.Add(this.selCalLabel);
            this.CalDetailsGroupBox.Location = new System.Drawing.Point(11, 191);
            this.CalDetailsGroupBox.Name = "CalDetailsGroupBox";
            this.CalDetailsGroupBox.Size = new System.Drawing.Size(538, 174);
            this.CalDetailsGroupBox.TabIndex = 2;
            this.CalDetailsGroupBox.TabStop = false;
            this.CalDetailsGroupBox.Text = "Calibration Details";
            this.manCalOpLabel.AutoSize = true;
            this.manCalOpLabel.Location = new System.Drawing.Point(90, 72);
            this.manCalOpLabel.Name = "manCalOpLabel";
            this.manCalOpLabel.Size = new System.Drawing.Size(99, 13);
            this.manCalOpLabel.TabIndex = 15;
            this.manCalOpLabel.Text = "Manual Cal Options";
            this.calOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calOpComboBox.FormattingEnabled = true;
			this.calOpComboBox.Items.Add("1-PORT");
			this.calOpComboBox.Items.Add("2-PORT");
			this.calOpComboBox.Items.Add("3-PORT");
			this.calOpComboBox.Items.Add("4-PORT");
			this.calOpComboBox.Items.Add("Transmission");
			this.calOpComboBox.Items.Add("Reflection");
            this.calOpComboBox.Location = new System.Drawing.Point(213, 69);
            this.calOpComboBox.Name = "calOpComboBox";
            this.calOpComboBox.Size = new System.Drawing.Size(115, 21);
            this.calOpComboBox.TabIndex = 14;
            this.calOpComboBox.TextChanged += new System.EventHandler(this.calOpComboBox_TextChanged);
            this.groupBox1.Controls.Add(this.autoCalRadioButton);
            this.groupBox1.Controls.Add(this.manualCalRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(157, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 30);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.autoCalRadioButton.AutoSize = true;
            this.autoCalRadioButton.Location = new System.Drawing.Point(106, 8);
            this.autoCalRadioButton.Name = "autoCalRadioButton";
            this.autoCalRadioButton.Size = new System.Drawing.Size(65, 17);
            this.autoCalRadioButton.TabIndex = 5;
            this.autoCalRadioButton.Text = "Auto Cal";
            this.autoCalRadioButton.UseVisualStyleBackColor = true;
            this.autoCalRadioButton.CheckedChanged += new System.EventHandler(this.manualCalRadioButton_CheckedChanged);
            this.manualCalRadioButton.AutoSize = true;
            this.manualCalRadioButton.Checked = true;
            this.manualCalRadioButton.Location = new System.Drawing.Point(11, 8);
            this.manualCalRadioButton.Name = "manualCalRadioButton";
            this.manualCalRadioButton.Size = new System.Drawing.Size(78, 17);
            this.manualCalRadioButton.TabIndex = 4;
            this.manualCalRadioButton.TabStop = true;
            this.manualCalRadioButton.Text = "Manual Cal";
            this.manualCalRadioButton.UseVisualStyleBackColor = true;
            this.manualCalRadioButton.CheckedChanged += new System.EventHandler(this.manualCalRadioButton_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.coaxLTypeRadioButton);
            this.groupBox3.Controls.Add(this.wvLTypeRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(157, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 31);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // coaxLTypeRadioButton
            // 
            this.coaxLTypeRadioButton.AutoSize = true;
            this.coaxLTypeRadioButton.Checked = true;
            this.coaxLTypeRadioButton.Location = new System.Drawing.Point(11, 8);
            this.coaxLTypeRadioButton.Name = "coaxLTypeRadioButton";
            this.coaxLTypeRadioButton.Size = new System.Drawing.Size(59, 17);
            this.coaxLTypeRadioButton.TabIndex = 8;
            this.coaxLTypeRadioButton.TabStop = true;
            this.coaxLTypeRadioButton.Text = "Coaxial";
            this.coaxLTypeRadioButton.UseVisualStyleBackColor = true;
            // 
            // wvLTypeRadioButton
            // 
            this.wvLTypeRadioButton.AutoSize = true;
            this.wvLTypeRadioButton.Location = new System.Drawing.Point(106, 8);
            this.wvLTypeRadioButton.Name = "wvLTypeRadioButton";
            this.wvLTypeRadioButton.Size = new System.Drawing.Size(80, 17);
            this.wvLTypeRadioButton.TabIndex = 9;
            this.wvLTypeRadioButton.Text = "Waveguide";
            this.wvLTypeRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.soMethodRadioButton);
            this.groupBox2.Controls.Add(this.lrMethodRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(157, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 30);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // soMethodRadioButton
            // 
            this.soMethodRadioButton.AutoSize = true;
            this.soMethodRadioButton.Checked = true;
            this.soMethodRadioButton.Location = new System.Drawing.Point(11, 8);
            this.soMethodRadioButton.Name = "soMethodRadioButton";
            this.soMethodRadioButton.Size = new System.Drawing.Size(87, 17);
            this.soMethodRadioButton.TabIndex = 6;
            this.soMethodRadioButton.TabStop = true;
            this.soMethodRadioButton.Text = "SOLT/SOLR";
            this.soMethodRadioButton.UseVisualStyleBackColor = true;
            // 
            // lrMethodRadioButton
            // 
            this.lrMethodRadioButton.AutoSize = true;
            this.lrMethodRadioButton.Location = new System.Drawing.Point(106, 8);
            this.lrMethodRadioButton.Name = "lrMethodRadioButton";
            this.lrMethodRadioButton.Size = new System.Drawing.Size(73, 17);
            this.lrMethodRadioButton.TabIndex = 7;
            this.lrMethodRadioButton.Text = "LRL/LRM";
            this.lrMethodRadioButton.UseVisualStyleBackColor = true;
            // 
            // calMethodLabel
            // 
            this.calMethodLabel.AutoSize = true;
            this.calMethodLabel.Location = new System.Drawing.Point(90, 110);
            this.calMethodLabel.Name = "calMethodLabel";
            this.calMethodLabel.Size = new System.Drawing.Size(61, 13);
            this.calMethodLabel.TabIndex = 2;
            this.calMethodLabel.Text = "Cal Method";
            // 
            // btnEditCalParams
            // 
            this.btnEditCalParams.Location = new System.Drawing.Point(356, 67);
            this.btnEditCalParams.Name = "btnEditCalParams";
            this.btnEditCalParams.Size = new System.Drawing.Size(114, 25);
            this.btnEditCalParams.TabIndex = 10;
            this.btnEditCalParams.Text = "Edit Cal Params";
            this.btnEditCalParams.UseVisualStyleBackColor = true;
            this.btnEditCalParams.Click += new System.EventHandler(this.btnEditCalParams_Click);
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(90, 146);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 3;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // CalSetupLabel
            // 
            this.CalSetupLabel.AutoSize = true;
            this.CalSetupLabel.Location = new System.Drawing.Point(6, 110);
            this.CalSetupLabel.Name = "CalSetupLabel";
            this.CalSetupLabel.Size = new System.Drawing.Size(53, 13);
            this.CalSetupLabel.TabIndex = 1;
            this.CalSetupLabel.Text = "Cal Setup";
            // 
            // selCalLabel
            // 
            this.selCalLabel.AutoSize = true;
            this.selCalLabel.Location = new System.Drawing.Point(6, 27);
            this.selCalLabel.Name = "selCalLabel";
            this.selCalLabel.Size = new System.Drawing.Size(81, 13);
            this.selCalLabel.TabIndex = 0;
            this.selCalLabel.Text = "Selection of Cal";
            this.btnPerformCal.Location = new System.Drawing.Point(216, 376);
            this.btnPerformCal.Name = "btnPerformCal";
            this.btnPerformCal.Size = new System.Drawing.Size(130, 25);
            this.btnPerformCal.TabIndex = 3;
            this.btnPerformCal.Text = "Perform Cal";
            this.btnPerformCal.UseVisualStyleBackColor = true;
            this.btnPerformCal.Click += new System.EventHandler(this.btnPerformCal_Click);
            this.applyBtn.Location = new System.Drawing.Point(100, 376);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(100, 25);
            this.applyBtn.TabIndex = 4;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            this.cancelBtn.Location = new System.Drawing.Point(362, 376);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(100, 25);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 410);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TDHarmonicCal";
            this.Text = "Low Pass Time Domain Cal";
            this.Shown += new System.EventHandler(this.TDHarmonicCal_Shown);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.HarmCalSetupGroupBox.ResumeLayout(false);
            this.HarmCalSetupGroupBox.PerformLayout();
            this.CalDetailsGroupBox.ResumeLayout(false);
            this.CalDetailsGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
		}
        #endregion

    }
}
