/*
 * Drives the LRL band definition grid: each row is one band that pairs a Device X with a Device Y
 * and holds their lengths, the loss, the reference frequency, the reflection type and the
 * breakpoint to the band below. UpdateControl loads a calibration subset into the grid, the cell
 * events keep rows consistent while the user edits, and UpdateMTVariables writes the grid back
 * into the subset and the calibrator, normally after ValidateTableEntries has passed. A Device X
 * may reuse an earlier device instead of a new line; its length is then copied from that source
 * and pushed on to later bands that chain off it, unless ignoreUpdateforDependentDevices is set
 * during bulk rewrites. Match settings for Device Y are edited on copies held in matchDict, reach
 * the calibrator only in UpdateMTVariables, and are dropped by HandleCancelBtnClick. All rows are
 * created on the first band-count selection; later selections hide or show rows rather than remove
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Tables;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
	public partial class LRLBandDefTableControl : UserControl
	{

		#region Constructor

		/// <summary>
		/// Exceptions during setup are logged and swallowed, so the control can still be created in
		/// a partly set up state.
		/// </summary>
		public LRLBandDefTableControl()
		{
			try
			{
				InitializeComponent();
				// Set on the row template before any rows exist, so every row the band-count
				// handler creates later is 35 pixels high.
				this.bandDefGridView.RowTemplate.Height = 35;
				this.bandDefGridView.RowTemplate.MinimumHeight = 35;
				this.bandDefGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
				this.bandDefGridView.AllowUserToResizeRows = false;


				// Must come before the band count is selected: setting SelectedItem raises
				// numOfBandsComboBox_SelectedIndexChanged, which, with rowCount still 0, creates
				// the rows and builds the Device X lists by indexing devXSelectionTypeList.
				InitializeDevXTypeSelectionList();
				// With maxRowCount at its initial 5, this creates five rows; later band-count
				// changes only show or hide them.
				this.numOfBandsComboBox.SelectedItem = (maxRowCount).ToString();
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the constructor of LRLBandDDefTableControl" + exc.ToString());
			}
		}

        #endregion

		#region Class Variables

		/// <summary>
		/// Event generated to update line specific parameters before the breakpoint dialog is shown
		/// </summary>
		public event EventHandler UpdateLineSpecificParams;

		//Disabled colors for cells
		Color DisabledCellForeColor = Color.DimGray;
		Color DisabledCellBackColor = Color.LightGray;
		/// <summary>
		/// One flag per row, true while that row's Device Y is a line and false when it is a match.
		/// CellPainting draws the Device Y length cell as a Match Info button and CellClick opens
		/// the match dialog only when it is false; ValidateLineLength compares lengths only when it
		/// is true.
		/// </summary>
		bool[] isLineCellList_DevY = new bool[5] { true, true, true, true, true };

		protected string subDialogName = "";

		/// <summary>
		/// Device X choices in list order, read by index in ConfigureDevXSelComboBox; index 0 is
		/// the line choice, and GetDevXListIndex gives the index of a row's Device Y.
		/// </summary>
		private List<String> devXSelectionTypeList = new List<String>();
		/// <summary>
		/// List indices of Device Y entries set to Match; ConfigureDevXSelComboBox leaves them out,
		/// so a later band cannot pick a match device as its Device X.
		/// </summary>
		SortedSet<int> matchDevicesSet = new SortedSet<int>();
		/// <summary>
		/// While true, UpdateAllDependentDevices and UpdateDependentBandValues do nothing;
		/// UpdateControl and SetLineValuebyRepresentation set it while they rewrite many cells at
		/// once.
		/// </summary>
		bool ignoreUpdateforDependentDevices = false;
		/// <summary>
		/// Number of bands currently shown; it is 0 only before the first band-count selection,
		/// which is how the band-count handler knows it must create rows.
		/// </summary>
		int rowCount = 0 ;
		/// <summary>
		/// Re-entry guard, set while CellValueChanged writes a normalised value back into the cell
		/// it is handling, so that write does not run the handler again.
		/// </summary>
		bool isValueChangedHandled = false;
		/// <summary>
		/// Working copies of each band's Device Y match model, keyed by band: filled by
		/// UpdateControl or on the first click, replaced by the match dialog, and copied into the
		/// calibrator by UpdateMTVariables.
		/// </summary>
		Dictionary<BandNum, ILRXMatchModel> matchDict = new Dictionary<BandNum, ILRXMatchModel>();
		/// <summary>
		/// Upper bound on selectable bands; SetMaxBandCount changes it and UpdateControl clamps the
		/// subset's band count to it.
		/// </summary>
		private int maxRowCount = 5;

		/// <summary>
		/// Subset being edited; set by UpdateControl when isInitialization is true and written by
		/// UpdateMTVariables.
		/// </summary>
		private ILRXSubSet LRXSubSet;
		internal IRFCalibrator MTCalibrator;

		#endregion

		#region Properties

		/// <summary>
		/// Gives callers direct access to the band grid.
		/// </summary>
		public DataGridView BandDefGridView
		{
			get { return bandDefGridView; }
			set { bandDefGridView = value; }
		}

		/// <summary>
		/// It will be used for filling up the properties of UserDefineMatchDlg
		/// </summary>
		public TransmissionPort SelectedPort { get; set; }

		/// <summary>
		/// Passed to the breakpoint dialog when the calibrator's line type is Microstrip.
		/// </summary>
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId { get; set; }

		/// <summary>
		/// Passed to the breakpoint dialog for Waveguide lines, together with Dielectric.
		/// </summary>
		internal decimal CutoffFreqWG { get; set; }

		/// <summary>
		/// Start and stop of the sweep, stored by UpdateControl on initialization and handed to the
		/// breakpoint dialog.
		/// </summary>
		internal double StartFreq { get; set; }

		internal double StopFreq { get; set; }

		/// <summary>
		/// Used for Waveguide breakpoints and, converted to double, for the length conversions in
		/// CellContentClick.
		/// </summary>
		internal decimal Dielectric { get; set; }

		#endregion

		#region Private / Protected Methods

		/// <summary>
		/// Populates the rows of the band definition table.
		/// </summary>
		private void PopulateRows()
		{
			// Device Y choices are set on the column, so every row shares Line and Match; Device X
			// lists differ per cell and depend on earlier rows, so ConfigureDevXSelComboBox builds
			// them.
			ConfigureDevYSelectionType();
			ConfigureDevXSelComboBox();
			reflectionTypeCol.Items.AddRange(new object[] { "Open-like", "Short-like", "Both"});
			// Writes five rows; it runs from the first band-count selection, which the constructor
			// makes with five bands.
			for (int i = 0; i < 5; i++)
			{
				if (i != 0)
					this.bandDefGridView.Rows[i].Cells["breakPointBtnCol"].Value = "Band " + (i + 1) + "-" + i;
                // Example: i = 2 labels the row "3 (X=5, Y=6)" and captions its breakpoint button
                // "Band 3-2"; row 0 gets no caption because it has no lower band.
                this.bandDefGridView.Rows[i].Cells[0].Value = (i + 1) + " (X=" + (2*i+1) + ", Y=" + (2*i+2) + ")";
			}
		}

		/// <summary>
		/// Only rebuilds the band-count choices as 1 to maxBandCount, so 3 gives "1", "2" and "3";
		/// no grid rows are added or removed here.
		/// </summary>
		internal void SetMaxBandCount(int maxBandCount)
		{
			this.maxRowCount = maxBandCount;
			this.numOfBandsComboBox.Items.Clear();
			for (int i = 0; i < maxRowCount; i++)
			{
				this.numOfBandsComboBox.Items.Add((i + 1).ToString());
			}
		}



		/// <summary>
		/// Loads a subset into the grid, from startBandInd to the last grid row, hidden rows
		/// included. With isInitialization false, the stored subset, calibrator and frequencies are
		/// kept and only the cells are refreshed from _lrxSubSet.
		/// </summary>
		internal void UpdateControl(ILRXSubSet _lrxSubSet, IRFCalibrator rfCal, double startFreq, double stopFreq, bool isInitialization = true, BandNum startBandInd = 0)
		{
			// The cell writes below still raise CellValueChanged, which updates the match
			// bookkeeping and Device X lists, but with this flag set no lengths are copied between
			// bands, so the loaded values are not overwritten.
			ignoreUpdateforDependentDevices = true;
			if (isInitialization)
			{
				LRXSubSet = _lrxSubSet;
				MTCalibrator = rfCal;
				StartFreq = startFreq;
				StopFreq = stopFreq;
			}

			// Setting the selection raises the band-count handler, which shows or hides rows
			// before the loop fills them.
			int numBands = _lrxSubSet.NumBands;
			if (numBands>this.maxRowCount)
				this.numOfBandsComboBox.SelectedItem = this.maxRowCount.ToString();
			else
				this.numOfBandsComboBox.SelectedItem = (numBands).ToString();
			// Rows are filled in band order, so each row's Device X list, rebuilt when the
			// previous row's Device Y is set, is current by the time SetDevXSelection checks it.
			for (BandNum i = startBandInd; (int)i < this.bandDefGridView.RowCount; i++)
			{
				// Each band uses two consecutive devices: the first is Device X and the next is
				// Device Y.
				LRXDevicesNum devNum1 = HelperClass.GetFirstDeviceBasedOnBandNum(i);
				LRXDevicesNum devNum2 = devNum1 + 1;

				string devXtypeSel = LRLHelper.GetDevXTypeSel(_lrxSubSet.LRXDevice[devNum1].Type, i);
				SetDevXSelection(i, LRLHelper.GetDevXTypeSel(_lrxSubSet.LRXDevice[devNum1].Type, i));
				this.bandDefGridView.Rows[(int)i].Cells["calDevYCol"].Value = LRLHelper.GetDevYTypeSel(_lrxSubSet.LRXDevice[devNum2].Type);

				// The entry is replaced on every load, so a reload discards match edits not yet
				// saved.
				if (!matchDict.ContainsKey(i))
				{
					matchDict.Add(i, _lrxSubSet.LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel);
				}
				else
					matchDict[i] = _lrxSubSet.LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel;

				// Model values are scaled for display: lengths times 1000, loss divided by 1000,
				// and frequency divided by 1e9 so it shows in GHz.
				this.bandDefGridView.Rows[(int)i].Cells["deviceXLengthCol"].Value = updateLineLength(_lrxSubSet, devNum1);
				this.bandDefGridView.Rows[(int)i].Cells["deviceYLengthCol"].Value = updateLineLength(_lrxSubSet, devNum2);
				this.bandDefGridView.Rows[(int)i].Cells["lossCol"].Value = updateLineLoss(_lrxSubSet, devNum1);
				this.bandDefGridView.Rows[(int)i].Cells["frequencyCol"].Value = updateLossFreq(_lrxSubSet, devNum1);

				// A reflection type outside these three cases leaves the cell unchanged.
				switch (_lrxSubSet.GetReflectionType(i))
				{
					case (LRXReflectionTypeUse.BothOpenAndShort):
						this.bandDefGridView["reflectionTypeCol", (int)i].Value = "Both";
						break;
					case (LRXReflectionTypeUse.UseOpen):
						this.bandDefGridView["reflectionTypeCol", (int)i].Value = "Open-like";
						break;
					case (LRXReflectionTypeUse.UseShort):
						this.bandDefGridView["reflectionTypeCol", (int)i].Value = "Short-like";
						break;
				}

				// Band 1 has no lower neighbour, so only later bands carry a breakpoint; it is
				// stored in Hz and shown in GHz.
				if (i != BandNum.BAND1)
				{
					this.bandDefGridView["breakPointCol", (int)i].Value = Convert.ToDecimal(_lrxSubSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(i)) / 1000000000.0);
				}
			}
			ignoreUpdateforDependentDevices = false;
		}

		/// <summary>
		/// Writes the grid back into the stored subset and the calibrator. All five bands are
		/// written, hidden rows included, while NumBands records how many are in use. Lengths go
		/// from the lrxLineRep display form to the model through HelperClass.SetLRXLineValue with
		/// the given dielectric.
		/// </summary>
		internal void UpdateMTVariables(LRXLineRepresentation lrxLineRep, double dielectric)
		{
			ILRXMatchModel currentMatchModel = null;
			// Parsed from the band-count choice, so a selection must exist.
			LRXSubSet.NumBands = Int16.Parse(numOfBandsComboBox.SelectedItem.ToString());
			double lineLen = 0.0;
            // Once a match change is found in any band, later bands skip the comparison, so
            // SetMatchInfoChanged runs at most once per call.
            bool matchInfoChanged = false;

			for (BandNum i = BandNum.BAND1; (int)i < 5; i++)
			{
				LRXDevicesNum devNum1 = HelperClass.GetFirstDeviceBasedOnBandNum(i);
				LRXDevicesNum devNum2 = devNum1 + 1;

				LRXSubSet.LRXDevice[devNum1].Type = LRLHelper.GetDevXTypebySel(this.bandDefGridView["calDevXCol", (int)i].Value.ToString());
				LRXSubSet.LRXDevice[devNum2].Type = LRLHelper.GetDevYTypebySel(this.bandDefGridView["calDevYCol", (int)i].Value.ToString());
                // A line reads its own cell, scaled by GetConversionFactor(lrxLineRep, true)
                // before SetLRXLineValue applies the representation and dielectric, as
                // SetLineValuebyRepresentation also does.
                if (LRXSubSet.LRXDevice[devNum1].Type == LRXDeviceType.LINE)
                {
                    HelperClass.SetLRXLineValue(ref lineLen, Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["deviceXLengthCol"].Value) * LRLHelper.GetConversionFactor(lrxLineRep, true), lrxLineRep, dielectric);
                    ((ILineReflectCalLineModel)LRXSubSet.LRXDevice[devNum1].LineModel).Length = lineLen;
                }
                else
                {
                    // A reused device takes the length already stored for its selected source; a
                    // row's choices come only from entries listed before its own, so that source
                    // was written earlier in this loop.
                    LRXDevicesNum linearDevNum = LRLHelper.GetDevXDevNumbySel(this.bandDefGridView["calDevXCol", (int)i].Value.ToString());
                    ((ILineReflectCalLineModel)LRXSubSet.LRXDevice[devNum1].LineModel).Length = ((ILineReflectCalLineModel)LRXSubSet.LRXDevice[linearDevNum].LineModel).Length;
                }
				// The row's loss and reference frequency apply to Device X, and also to Device Y
				// when it is a line; the grid's dB/mm and GHz values are scaled back by 1000 and
				// 1e9.
				LRXSubSet.LRXDevice[devNum1].LineModel.LineLoss = Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["lossCol"].Value) * 1000.0;
				LRXSubSet.LRXDevice[devNum1].LineModel.RefFrequency = Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["frequencyCol"].Value) * 1000000000.0;
				if (LRXSubSet.LRXDevice[devNum2].Type == LRXDeviceType.LINE)
				{
					HelperClass.SetLRXLineValue(ref lineLen, Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["deviceYLengthCol"].Value) * LRLHelper.GetConversionFactor(lrxLineRep, true), lrxLineRep, dielectric);
					((ILineReflectCalLineModel)LRXSubSet.LRXDevice[devNum2].LineModel).Length = lineLen;
					LRXSubSet.LRXDevice[devNum2].LineModel.LineLoss = Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["lossCol"].Value) * 1000.0;
					LRXSubSet.LRXDevice[devNum2].LineModel.RefFrequency = Convert.ToDouble(this.bandDefGridView.Rows[(int)i].Cells["frequencyCol"].Value) * 1000000000.0;
				}
				else
				{
                    //Validate Raw match values for chaanges
                    matchDict[i].CreateMemberwiseClone(out currentMatchModel);

                    // Compares both ports of the edited copy with the calibrator's current match
                    // model before that model is overwritten below.
                    if (!matchInfoChanged)
                    {
                        ILoadModel rawIdealLoadStdRef = MTCalibrator.LRXParams.LRXSubSetCollections[LRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel.Matches[PortNumberEnum.PortNumber1];
                        ILoadModel rawIdealLoadStdTest = MTCalibrator.LRXParams.LRXSubSetCollections[LRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel.Matches[PortNumberEnum.PortNumber2];

                        ILoadModel newrawIdealLoadStdRef = currentMatchModel.Matches[PortNumberEnum.PortNumber1];
                        ILoadModel newrawIdealLoadStdTest = currentMatchModel.Matches[PortNumberEnum.PortNumber2];

                        matchInfoChanged = HelperClass.CheckIfMatchInfoChanged(rawIdealLoadStdRef, newrawIdealLoadStdRef);
                        matchInfoChanged = matchInfoChanged || HelperClass.CheckIfMatchInfoChanged(rawIdealLoadStdTest, newrawIdealLoadStdTest);

                        if (matchInfoChanged) 
                            MTCalibrator.LRXParams.SetMatchInfoChanged();
                    }


                    // Only Matches and MatchUseInALRM are copied into the calibrator's match
                    // model; the model object itself stays in place.
                    MTCalibrator.LRXParams.LRXSubSetCollections[LRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel.Matches = currentMatchModel.Matches;
					MTCalibrator.LRXParams.LRXSubSetCollections[LRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(i) + 1].MatchModel.MatchUseInALRM = currentMatchModel.MatchUseInALRM;
				}
				// Maps the displayed text back to the enum; the strings must match those set in
				// PopulateRows and ConfigureReflectionSelForRow.
				string reflectionSel = this.bandDefGridView["reflectionTypeCol", (int)i].Value.ToString();
				switch (reflectionSel)
				{
					case "Short-like":
						LRXSubSet.SetReflectionTypetoUse(i, LRXReflectionTypeUse.UseShort);
						break;
					case "Open-like":
						LRXSubSet.SetReflectionTypetoUse(i, LRXReflectionTypeUse.UseOpen);
						break;
					case "Both":
						LRXSubSet.SetReflectionTypetoUse(i, LRXReflectionTypeUse.BothOpenAndShort);
						break;
				}

				if (i != BandNum.BAND1)
				{
					// Breakpoints are entered in GHz and stored in Hz, for bands after the first
					// only.
					LRXSubSet.SetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(i), Convert.ToDouble(this.bandDefGridView["breakPointCol", (int)i].Value) * 1000000000.0);
				}
			}
		}

		/// <summary>
		/// Model length times 1000 with no representation conversion; 0.025 becomes 25.
		/// </summary>
		protected decimal updateLineLength(ILRXSubSet _lrxSubSet, LRXDevicesNum deviceNum)
		{
			return Convert.ToDecimal(((ILineReflectCalLineModel)_lrxSubSet.LRXDevice[deviceNum].LineModel).Length * 1000);
		}

		/// <summary>
		/// Model loss divided by 1000; 2.5 becomes 0.0025.
		/// </summary>
		protected decimal updateLineLoss(ILRXSubSet _lrxSubSet, LRXDevicesNum deviceNum)
		{
			return Convert.ToDecimal(_lrxSubSet.LRXDevice[deviceNum].LineModel.LineLoss / 1000.0);
		}

		/// <summary>
		/// Reference frequency from Hz to GHz; 1.5e9 becomes 1.5.
		/// </summary>
		protected decimal updateLossFreq(ILRXSubSet _lrxSubSet, LRXDevicesNum deviceNum)
		{
			return Convert.ToDecimal(_lrxSubSet.LRXDevice[deviceNum].LineModel.RefFrequency / 1000000000.0);
		}

		/// <summary>
		/// Validates the breakpoint frequencies and the line lengths entered in the table.
		/// </summary>
		/// <returns>false if the validation fails, else true</returns>
		public bool ValidateTableEntries()
		{
			// Line lengths are checked only after the breakpoints pass, so a breakpoint error ends
			// validation with a single message.
			bool isCommit = true;
			if (ValidateBreakPointFreq())
				ValidateLineLength(ref isCommit);
			else
				isCommit = false;

			return isCommit;
		}

		/// <summary>
		/// Checks visible bands for a Device X and Device Y of equal displayed length. The user can
		/// accept a duplicate with OK, while Cancel clears isCommit; only the first equal pair is
		/// reported, because the method returns right after the prompt.
		/// </summary>
		private void ValidateLineLength(ref bool isCommit)
		{
			// Lengths keyed by device number, so a reused Device X can take the length of the
			// earlier device it points to.
			Dictionary<LRXDevicesNum, double> deviceLineLength = new Dictionary<LRXDevicesNum, double>();
			for (BandNum band = BandNum.BAND1; band < (BandNum)rowCount; band++)
			{
				LRXDevicesNum linearDevNum = HelperClass.GetFirstDeviceBasedOnBandNum(band);
				LRXDevicesNum splitReflectDevNum = HelperClass.GetFirstDeviceBasedOnBandNum(band) + 1;

				if (((this.bandDefGridView["calDevXCol", (int)(band)]) as DataGridViewComboBoxCell).Value.ToString().Contains("Line"))
				{
					// Parsed with double.Parse, so a non-numeric cell throws out of
					// ValidateTableEntries.
					deviceLineLength.Add(linearDevNum, double.Parse(this.bandDefGridView["deviceXLengthCol", (int)(band)].Value.ToString()));
				}
				else
				{
					LRXDevicesNum lineLinearDevNum = LRLHelper.GetDevXDevNumbySel(this.bandDefGridView["calDevXCol", (int)(band)].Value.ToString());
					// The source device must already be in the dictionary, which holds when it
					// belongs to an earlier band.
					deviceLineLength.Add(linearDevNum, deviceLineLength[lineLinearDevNum]);
				}

				if (isLineCellList_DevY[(int)band])
				{
					deviceLineLength.Add(splitReflectDevNum, double.Parse(this.bandDefGridView["deviceYLengthCol", (int)(band)].Value.ToString()));
					// Example: X = 10 and Y = 10 in one band brings up the warning; 10 and 12 do
					// not. Match rows never reach this comparison.
					if (deviceLineLength[linearDevNum] == deviceLineLength[splitReflectDevNum])
					{
						if (MessageBox.Show(this, "Line length/delay should not be the same within a band.  To continue anyway press <OK>, \nor press <Cancel> to modify the entries.", "Invalid Entries", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
						{
							isCommit = false;
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// Requires the breakpoints of visible bands 2 onward to be positive and strictly
		/// increasing: 2, 5, 5 fails at the third value and 2, 5, 8 passes. With a single band the
		/// loop does not run and the check passes.
		/// </summary>
		private bool ValidateBreakPointFreq()
		{
			double prevFreq = 0;
			double currentFreq;
			for (BandNum band = BandNum.BAND2; (int)band < rowCount; band++)
			{
				currentFreq = Convert.ToDouble(this.bandDefGridView["breakPointCol", (int)band].Value.ToString());
				if (currentFreq <= prevFreq)
				{
					MessageBox.Show(this, "Invalid Break Point Frequency entries. Break Point Frequency should increase with Band number.", "Invalid Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				prevFreq = currentFreq;
			}
			return true;
		}
		#endregion

		#region Events

		#region UI Methods

		private void ConfigureDevYSelectionType()
		{
			try
			{
				// Added to the column, so every row shares these two choices; CellValueChanged
				// compares against the exact string "Line".
				String[] devYSelectionTypeList = new String[] { "Line", "Match" };
				calDevYCol.Items.AddRange(devYSelectionTypeList);
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the ConfigureDevYSelectionType method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Without this commit, a combo selection would take effect only when the user leaves the
		/// cell, so the dependent rows would lag behind.
		/// </summary>
		private void bandDefGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (bandDefGridView.IsCurrentCellDirty)
				{
					// This fires the cell value changed handler below
					bandDefGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the bandDefGridView_CurrentCellDirtyStateChanged method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Central reaction to edits. A Device Y change updates the row's line/match flag,
		/// matchDevicesSet, the reflection choices and the Device X lists of later rows; a Device X
		/// change enables or disables the length cell and copies a reused length; length edits
		/// spread to bands that reuse this one. Editable text cells are then normalised through
		/// GetValidatedValueonCellEdit.
		/// </summary>
		private void bandDefGridView_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (!this.isValueChangedHandled)
				{
					// Header cells report RowIndex -1 and are ignored.
					if (e.RowIndex >= 0)
					{
						if (e.ColumnIndex == this.bandDefGridView.Columns["calDevYCol"].Index)
						{
							DataGridViewComboBoxCell devYCell = (DataGridViewComboBoxCell)bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
							if (devYCell.Value != null)
							{
								// List index of this row's Device Y; row 1 gives 4, matching the
								// "Y=4" label from PopulateRows.
								int matchAdd = GetDevXListIndex(e.RowIndex);
								bool isPreviousDevXLine = false;
								bool resetTableColumnValues = false;
								// Captured before anything changes, to decide whether switching
								// Device Y to Match must copy a reused length back into Device X.
								if(bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"].Value!=null
									&& bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"].Value.ToString().Contains("Line"))
										isPreviousDevXLine = true;

								if ((string)devYCell.Value == "Line")
								{
									isLineCellList_DevY[e.RowIndex] = true;
									if (matchDevicesSet.Contains(matchAdd))
									{
										matchDevicesSet.Remove(matchAdd);
									}
									// A line Device Y does not allow "Both" reflection, so a
									// "Both" selection becomes "Open-like".
									ConfigureReflectionSelForRow(e.RowIndex, false);
									resetTableColumnValues=false;
								}
								else
								{
									isLineCellList_DevY[e.RowIndex] = false;
									if (!matchDevicesSet.Contains(matchAdd))
									{
										matchDevicesSet.Add(matchAdd);
									}
									// Match rows may also choose "Both".
									ConfigureReflectionSelForRow(e.RowIndex);
									// When Device X reuses another device, its length is refreshed
									// from that source.
									resetTableColumnValues = !isPreviousDevXLine;
								}

								// Later rows are rebuilt because a match Device Y can no longer be
								// offered to them, or now can be again; the last visible row has
								// no later rows.
								if (e.RowIndex < rowCount - 1)
									ConfigureDevXSelComboBox(e.RowIndex + 1);
								if (resetTableColumnValues)
								{
									UpdateCurrentBandValues(e.RowIndex);
								}
								UpdateAllDependentDevices((BandNum)e.RowIndex);
							}
							// Forces a repaint so the cell switches between text and the Match
							// Info button drawn in CellPainting.
							this.bandDefGridView.InvalidateCell(this.bandDefGridView.Rows[e.RowIndex].Cells[this.deviceYLengthCol.Name]);
						}
						else if (e.ColumnIndex == this.bandDefGridView.Columns["calDevXCol"].Index)
						{
							// Any selection containing "Line" is a new line with its own editable
							// length; otherwise the cell becomes read-only and grey. Re-enabling
							// it resets the value to 0.0 through enableCell.
							if (this.bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"].Value.ToString().Contains("Line"))
							{
								enableCell(this.bandDefGridView.Rows[e.RowIndex].Cells["deviceXLengthCol"], true);
							}
							else
							{
								enableCell(this.bandDefGridView.Rows[e.RowIndex].Cells["deviceXLengthCol"], false);
							}

							LRXDevicesNum linearDevNum = LRLHelper.GetDeviceNumbyBand((BandNum)e.RowIndex, LRXBandDeviceType.LINEAR);
							// A reused Device X takes its length from the source now and passes it
							// on to later dependent bands.
							if (!this.bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"].Value.ToString().Contains("Line"))
							{
								UpdateCurrentBandValues(e.RowIndex);
								UpdateAllDependentDevices((BandNum)e.RowIndex);
							}

						}
						else if (e.ColumnIndex == this.bandDefGridView.Columns["deviceXLengthCol"].Index)
						{
							// Only editable cells start propagation; read-only ones hold copies
							// written by UpdateDependentBandValues, and their own change events
							// stop here.
							if (!bandDefGridView.Rows[e.RowIndex].Cells["deviceXLengthCol"].ReadOnly)
								UpdateAllDependentDevices((BandNum)e.RowIndex);
						}
						else if (e.ColumnIndex == this.bandDefGridView.Columns["deviceYLengthCol"].Index)
						{
							// CellPainting makes a match row's Device Y cell read-only, so that
							// cell does not propagate.
							if (!bandDefGridView.Rows[e.RowIndex].Cells["deviceYLengthCol"].ReadOnly)
								UpdateAllDependentDevices((BandNum)e.RowIndex);
						}

						// Only text cells of writable columns are normalised; the band label
						// column is read-only.
						if (bandDefGridView[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell
							&& !bandDefGridView.Columns[e.ColumnIndex].ReadOnly)
						{
							// The write back raises CellValueChanged again, and the flag makes
							// that nested call return at once.
							isValueChangedHandled = true;
							bandDefGridView[e.ColumnIndex, e.RowIndex].Value = GetValidatedValueonCellEdit(bandDefGridView[e.ColumnIndex, e.RowIndex].Value, e.RowIndex, e.ColumnIndex);
							isValueChangedHandled = false;
						}
					}
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the bandDefGridView_CellValueChanged method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Pushes a band's lengths forward to every later visible band whose Device X reuses a
		/// device in a band already reached. Because the list grows in band order, chains are
		/// followed: if band 2 reuses band 1 and band 3 reuses band 2, editing band 1 updates band
		/// 2 and then band 3. Bands before the source are never touched.
		/// </summary>
		private void UpdateAllDependentDevices(BandNum sourceBandNum)
		{
			if (!ignoreUpdateforDependentDevices)			
			{
				BandNum devDependentBandNum = BandNum.BAND1;
				LRXBandDeviceType devDependentDevIndex = LRXBandDeviceType.LINEAR;
				string xDevTypeSel;

				List<BandNum> dependentBandNumList = new List<BandNum>();
				dependentBandNumList.Add(sourceBandNum);
				for ( BandNum i = sourceBandNum + 1; (int)i < rowCount; i++)
				{
					// Reads each later row's Device X choice, so those rows must have a value set.
					xDevTypeSel = this.bandDefGridView["calDevXCol", (int)i].Value.ToString();
					if (!xDevTypeSel.Contains("Line"))
					{
						// Resolves the selection to the band it refers to and to whether it is
						// that band's Device X or Device Y.
						devDependentBandNum = LRLHelper.GetDevXBandbySel(xDevTypeSel, ref devDependentDevIndex);
						if (dependentBandNumList.Contains(devDependentBandNum))
						{
							dependentBandNumList.Add(i);
							UpdateDependentBandValues(i, devDependentBandNum, devDependentDevIndex);
						}
					}
				}
			}
		}
	
		/// <summary>
		/// Copies into this row the length of the device its Device X reuses; called when that
		/// selection changes or when Device Y switches to Match.
		/// </summary>
		private void UpdateCurrentBandValues(int rowIndex)
		{	
			BandNum currentBandInd = (BandNum)rowIndex;
			BandNum devDependentBandNum;
			LRXBandDeviceType devDependentDevIndex = LRXBandDeviceType.LINEAR;
			
			devDependentBandNum = LRLHelper.GetDevXBandbySel(this.bandDefGridView["calDevXCol", (int)currentBandInd].Value.ToString(), ref devDependentDevIndex);
			
			UpdateDependentBandValues(currentBandInd, devDependentBandNum, devDependentDevIndex);
		}

		/// <summary>
		/// Copies the source device's displayed length into the dependent band's Device X length
		/// cell, from the Device X column for a LINEAR source and from Device Y for an MTSPLIT
		/// source; any other type uses the Device X column.
		/// </summary>
		private void UpdateDependentBandValues(BandNum dependentBand, BandNum sourceBand, LRXBandDeviceType sourceDevType)
		{
			if (!ignoreUpdateforDependentDevices)
			{
				string sourceDevLenCol = this.deviceXLengthCol.Name;
				switch (sourceDevType)
				{
					case LRXBandDeviceType.LINEAR:
						sourceDevLenCol = this.deviceXLengthCol.Name;
						break;
					case LRXBandDeviceType.MTSPLIT:
						sourceDevLenCol = this.deviceYLengthCol.Name;
						break;
				}

				// The target cell is read-only, so the CellValueChanged raised by this write goes
				// no further; UpdateAllDependentDevices drives the chain instead.
				this.bandDefGridView[this.deviceXLengthCol.Name, (int)(dependentBand)].Value = this.bandDefGridView[sourceDevLenCol, (int)(sourceBand)].Value;

				bool isDevXTypeLine = this.bandDefGridView["calDevXCol", (int)dependentBand].Value.ToString().Contains("Line");
				bool isDevYTypeLine = this.bandDefGridView["calDevYCol", (int)dependentBand].Value.ToString() == "Line" ? true : false;
			}
		}

		/// <summary>
		/// Switches a cell between editable and read-only and applies either the column's colours
		/// or the fixed grey ones.
		/// </summary>
		private void enableCell(DataGridViewCell dc, bool enabled)
		{
			try
			{
				bool prevState = dc.ReadOnly;
				dc.ReadOnly = !enabled;
				if (enabled)
				{
					dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
					dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
					// A cell that was read-only held a copied length, so it is cleared to 0.0 when
					// it becomes editable; a cell that was already editable keeps its value.
					if (prevState) dc.Value =0.0;					
				}
				else
				{
					dc.Style.BackColor = DisabledCellBackColor;
					dc.Style.ForeColor = DisabledCellForeColor;					
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the enableCell method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Gives one row its own reflection choices in place of the column list: Open-like and
		/// Short-like always, and Both only when isUseBoth is true.
		/// </summary>
		private void ConfigureReflectionSelForRow(int rowIndex, bool isUseBoth = true)
		{
			try
			{
				DataGridViewComboBoxCell comboCell = this.bandDefGridView.Rows[rowIndex].Cells["reflectionTypeCol"] as DataGridViewComboBoxCell;
				Object selec = comboCell.Value;

				List<string> reflectionSelList = new List<string>();
				reflectionSelList.Add("Open-like");
				reflectionSelList.Add("Short-like");
				if (isUseBoth)
				{
					reflectionSelList.Add("Both");
				}
				else
				{
					// Without Both the current choice must still be valid, so Both or an empty
					// cell falls back to Open-like.
					if (selec == null || selec.ToString() == "Both")
						selec = "Open-like";					
				}

				DataGridViewComboBoxCell reflectCell = (DataGridViewComboBoxCell)this.bandDefGridView.Rows[rowIndex].Cells["reflectionTypeCol"];
				reflectCell.Items.Clear();
				reflectCell.Items.AddRange(reflectionSelList.ToArray());
				// The saved value is written back after the items are replaced, keeping the user's
				// choice when it is still offered.
				comboCell.Value = selec;
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the ConfigureReflectionSelForRow method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Position of the row's Device Y in devXSelectionTypeList: row 0 gives 2 and row 3 gives
		/// 8.
		/// </summary>
		private int GetDevXListIndex(int rowIndex)
		{
			return 2 * rowIndex + 2;
		}

		/// <summary>
		/// Builds each row's Device X choices from startBandIndex to the last visible row. It walks
		/// list indices 0 to 2·rowCount−2, collecting entries not in matchDevicesSet, and on
		/// reaching index 2·row assigns what it has collected to that row, so a row can only reuse
		/// entries listed before its own. Example: row 1 gets indices 0, 1 and 2, or only 0 and 1
		/// when row 0's Device Y is a match.
		/// </summary>
		private void ConfigureDevXSelComboBox(int startBandIndex = 0)
		{
			try
			{

				DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)this.bandDefGridView.Rows[startBandIndex].Cells["calDevXCol"];

				List<String> selList = new List<string>();

				int numMatchDevAdded = 0;
				for (int i = 0; i < 2 * rowCount - 1; i++)
				{
					if (!matchDevicesSet.Contains(i))//Not a match as devX device
						selList.Add(devXSelectionTypeList[i]);
					else
						numMatchDevAdded++;

					// Skipped match entries are counted, so the test fires on the list index and
					// not on the number of choices kept.
					if (selList.Count + numMatchDevAdded == (2 * startBandIndex + 1))
					{
						comboCell = (DataGridViewComboBoxCell)this.bandDefGridView.Rows[startBandIndex].Cells["calDevXCol"];
						if (startBandIndex != 0)
                            selList[0] = "New Line";
						var selection = comboCell.Value;
						comboCell.Items.Clear();
						comboCell.Items.AddRange(selList.ToArray());
						// A previous selection that is no longer offered, such as a device that
						// became a match, falls back to the first choice.
						if (selection == null || !selList.Contains(selection.ToString()))
							comboCell.Value = selList[0];
						startBandIndex++;
					}
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the ConfigureDevXSelectionType method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Selects devXSel when this row offers it; otherwise falls back to the line choice for the
		/// band, as when the subset refers to a device now excluded.
		/// </summary>
		private void SetDevXSelection(BandNum bandNum, string devXSel)
		{
			if ((this.bandDefGridView["calDevXCol", (int)bandNum] as DataGridViewComboBoxCell).Items.Contains(devXSel))
			{
				this.bandDefGridView["calDevXCol", (int)bandNum].Value = devXSel;
			}
			else
				this.bandDefGridView["calDevXCol", (int)bandNum].Value = LRLHelper.GetDevXTypeSel(LRXDeviceType.LINE, bandNum);

		}

		/// <summary>
		/// Entry 0 is the line choice for band 1, followed by one entry for each LRXDeviceType from
		/// LINEAR to LOWBANDLINE. ConfigureDevXSelComboBox indexes it up to 2·rowCount−2, so the
		/// list needs at least 2·rowCount−1 entries for the largest band count.
		/// </summary>
		private void InitializeDevXTypeSelectionList()
		{
            devXSelectionTypeList.Add(LRLHelper.GetDevXTypeSel(LRXDeviceType.LINE, BandNum.BAND1));
            for (LRXDeviceType deviceNum = LRXDeviceType.LINEAR; deviceNum <= LRXDeviceType.LOWBANDLINE; deviceNum++)
			{
				devXSelectionTypeList.Add(LRLHelper.GetDevXTypeSel(deviceNum, BandNum.BAND1));
			}
		}
		#endregion

		private void numOfBandsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A null selection is ignored.
				if (numOfBandsComboBox.SelectedItem != null)
				{
					int prevRowCount = rowCount;
					int currRowCount = int.Parse(numOfBandsComboBox.SelectedItem.ToString());

					if (prevRowCount == 0) // This should happen only during first call of the method from constructor while loading. Since RowCount is reset each time by design pattern.
					{
						// The grid gets exactly this many rows, and later selections can only hide
						// or show them, so the first count is also the most rows ever available.
						rowCount = this.bandDefGridView.RowCount = currRowCount;
						PopulateRows();

						// Band 1 has no breakpoint, so its cell is made read-only and grey.
						enableCell(bandDefGridView.Rows[0].Cells["breakPointCol"], false);
					}
                    else if (currRowCount > prevRowCount)
                    {
                        rowCount = currRowCount;
                        // Device X lists are rebuilt from the first newly shown row to fit the
                        // larger band count.
                        ConfigureDevXSelComboBox(prevRowCount);
                        for (int i = prevRowCount; i < rowCount; i++)
                        {
                            this.bandDefGridView.Rows[i].Visible = true;
                        }
                        // Every editable length is pushed forward again, so newly shown rows that
                        // reuse earlier devices get current lengths.
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (!bandDefGridView.Rows[i].Cells["deviceXLengthCol"].ReadOnly)
                                UpdateAllDependentDevices((BandNum)i);
                        }
                    }
                    else
                    {
                        rowCount = currRowCount;
                        // Rows are hidden, not removed, so their values return if the count rises
                        // again; going from 5 to 3 hides rows 3 and 4.
                        for (int i = rowCount; i < prevRowCount; i++)
                        {
                            this.bandDefGridView.Rows[i].Visible = false;
                        }
                    }
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the numOfBandsComboBox_SelectedIndexChanged method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Draws custom looks for two kinds of cell; other cells get only their background here,
		/// and default painting draws the rest.
		/// </summary>
		private void bandDefGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				e.PaintBackground(e.CellBounds, false);

				if (e.RowIndex >= 0 && (e.ColumnIndex == this.bandDefGridView.Columns["deviceYLengthCol"].Index))
				{
					if (!isLineCellList_DevY[e.RowIndex])
					{
						// ReadOnly is set while painting, so a match row's length cell becomes
						// read-only on its next repaint, which CellValueChanged forces through
						// InvalidateCell.
						this.bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
						Rectangle r = e.CellBounds;

						ButtonRenderer.DrawButton(e.Graphics, r, true, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
						StringFormat strFmt = new StringFormat();
						strFmt.Alignment = StringAlignment.Center;
						strFmt.LineAlignment = StringAlignment.Center;
						e.Graphics.DrawString("Match Info", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), r, strFmt);

						// Marks the cell as painted so the stored length is not drawn over the
						// button.
						e.Handled = true;
					}
					else
						this.bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
				}
				// Row 0 has no lower band, so its breakpoint button is drawn disabled with no
				// caption.
				if (e.RowIndex == 0 && (e.ColumnIndex == this.bandDefGridView.Columns["breakPointBtnCol"].Index))
				{
					Rectangle r = e.CellBounds;
					ButtonRenderer.DrawButton(e.Graphics, r, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
					StringFormat strFmt = new StringFormat();
					strFmt.Alignment = StringAlignment.Center;
					strFmt.LineAlignment = StringAlignment.Center;
					e.Graphics.DrawString(string.Empty, e.CellStyle.Font, new SolidBrush(SystemColors.GrayText), r, strFmt);
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the ConfigureDevXSelectionType method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// A click on the Device Y length cell of a match row opens the match dialog on a copy of
		/// that band's model. OK stores the copy in matchDict and Cancel leaves the cached model as
		/// it was; nothing reaches the calibrator until UpdateMTVariables.
		/// </summary>
		private void bandDefGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
            ILRXMatchModel currentMatchModel = null;
			try
			{
				if (e.ColumnIndex == this.bandDefGridView.Columns["deviceYLengthCol"].Index)
				{
					if (!isLineCellList_DevY[e.RowIndex])
					{
						// A band with no cached entry yet falls back to the calibrator's stored
						// match model.
						if (!matchDict.ContainsKey((BandNum)(e.RowIndex)))
						{
							matchDict.Add((BandNum)e.RowIndex, MTCalibrator.LRXParams.LRXSubSetCollections[LRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum((BandNum)e.RowIndex) + 1].MatchModel);
						}

                        matchDict[(BandNum)e.RowIndex].CreateMemberwiseClone(out currentMatchModel);

						// The dialog is told whether this band's reflection type is "Both".
						UserDefineMatchDlg dlg = new UserDefineMatchDlg(currentMatchModel.Matches,
							(bandDefGridView.Rows[e.RowIndex].Cells[this.reflectionTypeCol.Name] as DataGridViewComboBoxCell).Value.ToString() == "Both",
							CalMethod.SMC, currentMatchModel.MatchUseInALRM, 20.0);
						dlg.SetDeviceNumAndCalNum(HelperClass.GetFirstDeviceBasedOnBandNum((BandNum)e.RowIndex) + 1, LRXSubSet.CalNum);
						dlg.SelectedPort = this.SelectedPort;
						DialogResult res = dlg.ShowDialog();

						if (res == DialogResult.OK)
						{
							currentMatchModel.MatchUseInALRM = dlg.MatchUsedInALRM;
							matchDict[(BandNum)e.RowIndex] = currentMatchModel;
						}
					}
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the bandDefGridView_CellClick method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Opens the breakpoint dialog from a band's button, for rows 1 onward, fills it with both
		/// bands' device types, lengths and the current breakpoint, and writes the chosen value
		/// back to the row.
		/// </summary>
		private void bandDefGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				DataGridView senderGrid = (DataGridView)sender;
				if ((senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn) && (e.RowIndex >= 1))
				{
					if (e.ColumnIndex == bandDefGridView.Columns[breakPointBtnCol.Name].Index)
					{
						// The lower band's breakpoint seeds the dialog's constructor, or 0 when
						// that cell is empty or not a number.
						decimal definedOwnValue = 0;
						if ((bandDefGridView.Rows[e.RowIndex - 1].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value != null) //To prevent exception when cell value is null
							Decimal.TryParse((bandDefGridView.Rows[e.RowIndex - 1].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value.ToString(), out definedOwnValue);
						TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal.BandBreakpointDlg dlg = new TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal.BandBreakpointDlg(MTCalibrator, (BandNum)e.RowIndex, this.LRXSubSet, definedOwnValue);

						dlg.StartFreq = StartFreq;
						dlg.StopFreq = StopFreq;

						// Raised before the line-type properties are read below, so the owner can
						// refresh CutoffFreqWG, Dielectric and MicrostripKitId first.
						if (this.UpdateLineSpecificParams != null)
							this.UpdateLineSpecificParams(sender, (EventArgs)e);

						switch (MTCalibrator.LineType)
						{
							case LineType.Planar:
								//Planar line.
								break;
							case LineType.Coax:
								//Physical Length for Coax
								break;
							case LineType.Waveguide:
								//Waveguide.
								dlg.CutoffFreqWG = this.CutoffFreqWG;
								dlg.DielectricWG = this.Dielectric;
								break;
							case LineType.Microstrip:
								//Microstrip
								dlg.MicrostripKitId = this.MicrostripKitId;
								break;
						}

						// Device types for this band (high) and the band below (low) tell the
						// dialog which devices are lines.
						if ((bandDefGridView.Rows[e.RowIndex].Cells["calDevYCol"] as DataGridViewComboBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.IsHighBandDevYLine = (bandDefGridView.Rows[e.RowIndex].Cells["calDevYCol"] as DataGridViewComboBoxCell).Value.ToString() == "Line" ? true : false;
						else
							dlg.IsHighBandDevYLine = false;

						if ((bandDefGridView.Rows[e.RowIndex - 1].Cells["calDevYCol"] as DataGridViewComboBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.IsLowBandDevYLine = (bandDefGridView.Rows[e.RowIndex - 1].Cells["calDevYCol"] as DataGridViewComboBoxCell).Value.ToString() == "Line" ? true : false;
						else
							dlg.IsLowBandDevYLine = false;

						if ((bandDefGridView.Rows[e.RowIndex-1].Cells["calDevXCol"] as DataGridViewComboBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.IsLowBandDevXLine = (bandDefGridView.Rows[e.RowIndex - 1].Cells["calDevXCol"] as DataGridViewComboBoxCell).Value.ToString().Contains("Line");
						else
							dlg.IsLowBandDevXLine = false;

						if ((bandDefGridView.Rows[e.RowIndex ].Cells["calDevXCol"] as DataGridViewComboBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.IsHighBandDevXLine = (bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"] as DataGridViewComboBoxCell).Value.ToString().Contains("Line");
						else
							dlg.IsHighBandDevXLine = false;

                        if ((bandDefGridView.Rows[e.RowIndex].Cells["calDevXCol"] as DataGridViewComboBoxCell).Value.ToString().Contains("Line"))
                            dlg.HighBandDevXLength =
                                decimal.Parse((bandDefGridView.Rows[e.RowIndex].Cells[deviceXLengthCol.Name] as DataGridViewTextBoxCell).Value.ToString());
                        else
							dlg.HighBandDevXLength = GetDevXLength(bandDefGridView.Rows[e.RowIndex].Cells[this.calDevXCol.Name].Value.ToString(), (BandNum)(e.RowIndex), false);

						// Lengths go to the dialog converted by GetLineLengthbyValue from the
						// current LineRep to effective length.
						dlg.HighBandDevXLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[deviceXLengthCol.Name, e.RowIndex].Value, this.LineRep, Convert.ToDouble(this.Dielectric)));
						dlg.LowBandDevXLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[deviceXLengthCol.Name, e.RowIndex - 1].Value, this.LineRep, Convert.ToDouble(this.Dielectric)));

						if ((bandDefGridView.Rows[e.RowIndex - 1].Cells["deviceYLengthCol"] as DataGridViewTextBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.HighBandDevYLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[deviceYLengthCol.Name, e.RowIndex].Value, this.LineRep, Convert.ToDouble(this.Dielectric)));
						else
							dlg.HighBandDevYLength = 0;

						if ((bandDefGridView.Rows[e.RowIndex - 1].Cells["deviceYLengthCol"] as DataGridViewTextBoxCell).Value != null) //To prevent exception when cell value is null
							dlg.LowBandDevYLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[deviceYLengthCol.Name, e.RowIndex - 1].Value, this.LineRep, Convert.ToDouble(this.Dielectric)));
						else
							dlg.LowBandDevYLength = 0;

						// This band's own breakpoint preloads the dialog only when it is non-zero;
						// otherwise the dialog starts at 0.
						if ((bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value != null) //To prevent exception when cell value is null
						{
							Decimal.TryParse((bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value.ToString(), out definedOwnValue);
							if (definedOwnValue != 0)
							{
								dlg.DefineOwnValuePE.Value = definedOwnValue;
								dlg.BPFreqOnLoad = (double)definedOwnValue;
							}
							else
							{
								dlg.DefineOwnValuePE.Value = 0;
								dlg.BPFreqOnLoad = 0.0;
							}
						}
						else
						{
							dlg.DefineOwnValuePE.Value = 0;
							dlg.BPFreqOnLoad = 0.0;
						}

						// Position of this band among those shown; row 2 with 4 bands gives 0.5.
						dlg.BandRatio = (double)e.RowIndex / (double)rowCount;
						DialogResult res = dlg.ShowDialog();
						if (res == DialogResult.OK)
						{
							// A result of decimal.MaxValue is written as a fixed value; any other
							// result is rounded to 9 decimals.
							if (dlg.BreakPointValue != decimal.MaxValue)
							{
								(bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value = Decimal.Round(dlg.BreakPointValue, 9);
							}
							else
							{
								(bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value = 9999M;
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the bandDefGridView_CellContentClick method of LRLBandDDefTableControl" + exc.ToString());
			}
		}

		/// <summary>
		/// Filters typing in text cells to control keys, digits and a single decimal point. A
		/// second point is accepted only when the selection contains the existing one, since typing
		/// replaces it; so with "12.5", a '.' is refused unless that "." is selected. Printable
		/// keys are refused once the text is longer than 12 characters, and minus signs and letters
		/// are always refused.
		/// </summary>
		private void bandDefGridView_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool allow = (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.') ? !(e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1 && (sender as TextBox).SelectedText.IndexOf('.') <= -1) &&
					//Do not allow more than 12 chars for text box grid view column
					!(e.KeyChar != 8 && !char.IsControl(e.KeyChar) && ((sender as TextBox).Text.Length > 12)) : false;

			if (!allow)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Attaches the key filter to the text box the grid shows for editing, only in the custom
		/// numeric columns; combo columns are not filtered.
		/// </summary>
		private void bandDefGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (bandDefGridView.CurrentCell.OwningColumn is CustomDataGridViewTextBoxColumn)
			{
				e.Control.KeyPress += new KeyPressEventHandler(bandDefGridView_KeyPress);
			}
		}

		/// <summary>
		/// Returns the displayed length that a Device X selection resolves to. Unless
		/// isCurrDeviceLine is true, the reuse chain is first followed through
		/// GetBandandDevbyTypeStr; the result then comes from the Device X or Device Y column of
		/// the resolved band, and any other device type throws ArgumentException.
		/// </summary>
		internal decimal GetDevXLength(string devXTypeStr, BandNum band, bool isCurrDeviceLine = false, LRXBandDeviceType dev = LRXBandDeviceType.LINEAR)
		{
			if (!isCurrDeviceLine)
				GetBandandDevbyTypeStr(devXTypeStr, ref band, ref dev);

			switch (dev)
			{
				case LRXBandDeviceType.LINEAR:
					return decimal.Parse(bandDefGridView[this.deviceXLengthCol.Name, (int)band].Value.ToString());
					
				case LRXBandDeviceType.MTSPLIT:
					return decimal.Parse(bandDefGridView[this.deviceYLengthCol.Name, (int)band].Value.ToString());
					
			}
			throw new ArgumentException("Exception caught in GetDevXLength method");
		}

		/// <summary>
		/// Follows reuse references back until they reach a band whose Device X is a line, or a
		/// Device Y, updating currBand and currDev in place. Example: band 3 reuses band 2's Device
		/// X, which reuses band 1's Device Y, so the walk ends at band 1 with MTSPLIT.
		/// </summary>
		internal void GetBandandDevbyTypeStr(string devXTypeStr, ref BandNum currBand, ref LRXBandDeviceType currDev)
		{
			switch (currDev)
			{
				case LRXBandDeviceType.LINEAR:
					if (bandDefGridView[this.calDevXCol.Name, (int)currBand].Value.ToString().Contains("Line"))
					{
						break;
					}
					else
					{
						// The referenced device number gives its band and whether it is that
						// band's X or Y; recursing on that band's own selection continues the
						// chain.
						currBand = HelperClass.GetBandandDevbyDeviceNum(LRLHelper.GetDevXDevNumbySel(devXTypeStr), ref currDev);
						this.GetBandandDevbyTypeStr(bandDefGridView[this.calDevXCol.Name, (int)currBand].Value.ToString(), ref currBand, ref currDev);
					}
					break;
				case LRXBandDeviceType.MTSPLIT:
					break;
				default:
					throw new ArgumentException("Exception caught in GetDevXLength method");
			}
		}

		/// <summary>
		/// With a handler attached, the grid does not show its default error dialog; bad values are
		/// only logged with their row and column.
		/// </summary>
		private void bandDefGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Data error in LRLBandDDefTableControl at Row,Column: " + e.RowIndex + "," + e.ColumnIndex);
		}

		/// <summary>
		/// Normalises a value just typed into a text cell: empty becomes 0, over-long text is cut
		/// or replaced, and the result is rounded by column. Non-text cells are returned unchanged.
		/// </summary>
		private Object GetValidatedValueonCellEdit(Object value, int rowIndex, int colIndex)
		{
			if (this.bandDefGridView[colIndex, rowIndex] is DataGridViewTextBoxCell)
			{
				if (value != null && value.ToString() != string.Empty)
				{
					try
					{
						// Text longer than 12 characters with a decimal point at index 1 to 10
						// keeps its first 12 characters, so "123.4567890123" becomes
						// "123.45678901"; otherwise it is replaced with a large fixed number.
						if (value.ToString().Length > 12)
						{
							if (value.ToString().IndexOf('.') > 0 && value.ToString().IndexOf('.') < 11)
							{
								value = value.ToString().Substring(0, 12);
							}
							else
								value = 9999999999999.0;
						}
						return GetDecimalValueforTextBoxCell(Convert.ToDecimal(value), bandDefGridView.Columns[colIndex].HeaderText);
					}
					catch
					{
						// Text that cannot be converted is left as typed.
						return value;
					}
				}
				else
					return 0M;
			}
			else
				return value;
		}

		/// <summary>
		/// Chooses the rounding by header text: breakpoint and reference frequency to 9 decimals,
		/// loss to 6, and every other column unchanged. Length headers change with the line
		/// representation, but those columns are unrounded either way.
		/// </summary>
		private decimal GetDecimalValueforTextBoxCell(decimal val, string colHeader)
		{
			if (colHeader == breakPointCol.HeaderText || colHeader == frequencyCol.HeaderText )
			{
				return decimal.Round(val, 9);
			}
			else if (colHeader == lossCol.HeaderText)
			{
				return decimal.Round(val, 6);
			}
			else
				return val;
		}

		/// <summary>
		/// Discards match edits and the match index set, so the next UpdateControl or click reloads
		/// match models from the subset or the calibrator.
		/// </summary>
		internal void HandleCancelBtnClick()
		{
			matchDict.Clear();
			matchDevicesSet.Clear();
		}

        /// <summary>
        /// Representation the length cells are shown in; set by SetLineValuebyRepresentation and
        /// used when CellContentClick converts lengths.
        /// </summary>
        LRXLineRepresentation LineRep { get; set; }

		/// <summary>
		/// Re-expresses every Device X and Device Y length cell, hidden rows included, from
		/// prevlineRep to lRXLineRepresentation. Each value is scaled by the old factor, turned
		/// into a line value with the old dielectric, converted to the new representation with the
		/// new dielectric, and scaled for the new display.
		/// </summary>
		internal void SetLineValuebyRepresentation(LRXLineRepresentation lRXLineRepresentation, LRXLineRepresentation prevlineRep, 
															double newDielectric, double oldDielectric = -1)
		{
			try
			{
				// Every length cell is rewritten, so copying between bands is switched off
				// meanwhile.
				ignoreUpdateforDependentDevices = true;
				double lineVal = 0; 
                double origLineValInMM = 0;
				decimal displayVal = 0;
                LineRep = lRXLineRepresentation;

				// An oldDielectric of -1 means the dielectric did not change.
				if (oldDielectric == -1.0) 
					oldDielectric = newDielectric;

                string[] columnNameList = new string[2] { deviceXLengthCol.Name, deviceYLengthCol.Name };

                // Column titles change only with the representation; a change of dielectric alone
                // keeps them.
                if (lRXLineRepresentation != prevlineRep)
                {
                    SolriFen.Globals.HelperClass.SetHeaderTitleForLRLAndMTRL(bandDefGridView, lRXLineRepresentation, deviceXLengthCol.Name, "Device X Eff. Length (mm)", "Device X Delay (ps)", "Device X Phy. Length (mm)");
                    SolriFen.Globals.HelperClass.SetHeaderTitleForLRLAndMTRL(bandDefGridView, lRXLineRepresentation, deviceYLengthCol.Name, "Device Y Eff. Length (mm)/ Match", "Device Y Delay (ps)/ Match", "Device Y Phy. Length (mm)/ Match");
                }

				for ( BandNum i = BandNum.BAND1; (int)i < this.bandDefGridView.RowCount; i++)
				{
					foreach (string columnName in columnNameList)
					{
						origLineValInMM = Convert.ToDouble(this.bandDefGridView[columnName, (int)i].Value) * LRLHelper.GetConversionFactor(prevlineRep, true);
						HelperClass.SetLRXLineValue(ref lineVal, origLineValInMM, prevlineRep, oldDielectric);
						displayVal = Convert.ToDecimal(HelperClass.GetLRXLineValue(lineVal, lRXLineRepresentation, newDielectric) * LRLHelper.GetConversionFactor(lRXLineRepresentation, false));
						this.bandDefGridView[columnName, (int)i].Value = displayVal;					
					}
				}
				ignoreUpdateforDependentDevices = false;
			}
			catch (Exception exc)
			{
				BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "Exception in the SetLineRepresentation method of LRLBandDDefTableControl" + exc.ToString());
			}

		}

		/// <summary>
		/// Converts a displayed value in lineRep to effective length in display units, with the
		/// same first steps as SetLineValuebyRepresentation, then scaled by the effective-length
		/// display factor.
		/// </summary>
		private double GetLineLengthbyValue(object value, LRXLineRepresentation lineRep, double dielectric)
		{
			double lineVal = 0;
			double origLineValInMM = Convert.ToDouble(value) * LRLHelper.GetConversionFactor(lineRep, true);
			HelperClass.SetLRXLineValue(ref lineVal, origLineValInMM, lineRep, dielectric);
			return lineVal * LRLHelper.GetConversionFactor(LRXLineRepresentation.EFFECTIVE_LENGTH, false);
		}

		#region Grid Formatting Code

		/// <summary>
		/// Hands display formatting of the numeric columns to ParseValue with a per-column count: 4
		/// for lengths, 6 for loss and 9 for the two frequencies, the last two matching the
		/// decimals GetDecimalValueforTextBoxCell rounds to.
		/// </summary>
		private void bandDefGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (bandDefGridView != null)
			{
				decimal dMax = 0;
				if (bandDefGridView.Columns[e.ColumnIndex].Name == this.deviceXLengthCol.Name)
				{
					dMax = SolriFen.Globals.HelperClass.ParseValue(e, 4, "Dev. X Length", this.bandDefGridView);
				}
				else if (bandDefGridView.Columns[e.ColumnIndex].Name == this.deviceYLengthCol.Name)
				{
					dMax = SolriFen.Globals.HelperClass.ParseValue(e, 4, "Dev. Y Length/Match", this.bandDefGridView);
				}
				else if (bandDefGridView.Columns[e.ColumnIndex].Name == this.lossCol.Name)
				{
					dMax = SolriFen.Globals.HelperClass.ParseValue(e, 6, "Loss", this.bandDefGridView);
				}
				else if (bandDefGridView.Columns[e.ColumnIndex].Name == this.frequencyCol.Name)
				{
					dMax = SolriFen.Globals.HelperClass.ParseValue(e, 9, "Ref. Frequency", this.bandDefGridView);
				}
				else if (bandDefGridView.Columns[e.ColumnIndex].Name == this.breakPointCol.Name)
				{
					dMax = SolriFen.Globals.HelperClass.ParseValue(e, 9, "Breakpoint", this.bandDefGridView);
				}
			}
		}
		#endregion

		#endregion
	}
}
