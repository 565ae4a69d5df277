/*
 * Edits the TRL/TRM two-port calibration kit held by MTCalibrator.TRXParams for calibration subset
 * One. The line table sits in a TRLBandDefTableControl, with reflect offsets, passivity, and
 * microstrip or waveguide fields beside it. SubscribeEvents hooks the dialog to change events on
 * the subset, its reflect component and its line devices; each handler hands the new value to the
 * table or a field on the UI thread through Invoke. UpdateThisForm copies a parameter set into the
 * controls, and UpdateMTVariables copies the controls back into TRXParams. Load, save and restore
 * buttons replace the parameters from a .lcf kit file, write them to one, or fill the form from a
 * cached default set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SolriFen.Events;
using SolriFen.Globals;
using SolriFen.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Adds the TRL line table, reflect offset fields and line-type fields to the line-reflect
    /// dialog it derives from; members used here but not declared, such as dielectricPE,
    /// refImpedancePE, microstripKitSel and lineRepresentation, come from that base dialog.
    /// </summary>
    public class TwoPortCalSetupTRLDlg :
            SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal.TwoPortCalSetupLineReflectDlg
    {
        #region Variables

        /// <summary>
        /// Default parameter set built on the first Restore Defaults and reused for later restores;
        /// null until then.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal defaultTRXPort;
        /// <summary>
        /// Helper that writes reference impedance, offset length and passivity changes from the
        /// model into the controls it is given.
        /// </summary>
        private readonly HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions commonFunctions;

        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ColorDialog colorDialog1;
        protected System.Windows.Forms.Button loadButton;
        protected System.Windows.Forms.Label kitnameLabel;
        protected System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox loadKitGroupBox;
        private System.Windows.Forms.TextBox kitTextBox;
        private TRLBandDefTableControl trlBandDefTableControl;
        protected System.Windows.Forms.Button restoreDefaultBtn;
        protected System.Windows.Forms.GroupBox lineRepresentationGrpBox;
        protected System.Windows.Forms.Label dielectricLabel;
        protected System.Windows.Forms.GroupBox reflectionComponentGroupBox;
        private System.Windows.Forms.CheckBox passivityCheckBox;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthPE;
        protected System.Windows.Forms.Label openOffsetLengthLabel;
        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.NumericUpDown waveguideCutoffFreqPE;
        protected System.Windows.Forms.Label waveguideCutoffFrequencyLabel;
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region constructor

        public TwoPortCalSetupTRLDlg()
        {
            // Designer setup must run first, since the lines below change controls it creates.
            InitializeComponent();
            // Replaces the designer's "(ohms)" caption with the omega symbol.
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";

            // Starts hidden; UpdateThisForm calls UpdateEffectiveLengthNote for microstrip and
            // waveguide lines and hides the note for other line types.
            EffectiveLengthNote.Visible = false;
            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions();
            // Overwrites the designer caption with one that also says the offset is based on
            // physical length.
            reflectionComponentGroupBox.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";
        }

        #endregion

        #region properties

        /// <summary>
        /// Reads MTCalibrator.TRXParams on every access, so it follows whatever object the
        /// calibrator holds at that moment.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal TRXParams
        { get { return MTCalibrator.TRXParams; } }





        #endregion


        #region event Ones


        protected override void SubscribeEvents(bool subscribe)
        {
            // Raised while handlers are attached or detached, so UpdateThisForm, called below when
            // subscribing, passes true to the table's UpdateControl; it is cleared at the end in
            // both branches.
            isInitialization = true;
            base.SubscribeEvents(subscribe);

            #region SubSet

            // Only subset CalNum.One is observed; every subset handler below is attached to that
            // one subset.
            ILRXSubSetCollection subsetCollection = MTCalibrator.TRXParams.LRXSubSetCollections;

            if (subscribe)
            {
                // Each += here has a matching -= in the else branch with the same handler method;
                // removal with a fresh delegate works because delegates compare equal when their
                // target and method match.
                MTCalibrator.RefImpedanceEvent += new EventHandler(MTCalibrator_RefImpedanceEvent);

                ((ITRXSubSet)subsetCollection[CalNum.One]).LineRepresentationChangedEvent +=
                       new EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>>(TRLSubSet_LineRepresentationChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectionTypeToUseChangedEvent +=
                    new EventHandler<ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>>
                    (TRLSubSet_ReflectionTypeToUseChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.OpenLike.OffsetLengthChangedEvent +=
                    new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_OpenOffsetLengthChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.ShortLike.OffsetLengthChangedEvent +=
                    new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_ShortOffsetLengthChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.EnforcedPassivityChangedEvent +=
                    new EventHandler<TwoParamEventArgs<bool, CalNum>>(TRLSubSet_EnforcedPassivityChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).NumBandChangedEvent +=
                    new EventHandler<TwoParamEventArgs<short, CalNum>>(TRLSubSet_NumBandChangedEvent);
                // Hooks line-length and device-type changes for devices One through Ten; both
                // handlers map a device number to a band by halving it.
                for (LRXDevicesNum i = LRXDevicesNum.One; i <= LRXDevicesNum.Ten; i++)
                {
                    ((ILineReflectCalLineModel)((ITRXSubSet)subsetCollection[CalNum.One]).LRXDevice[i].LineModel).LineLengthChangedEvent +=
                        new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(TRLSubSet_LineLengthChangedEvent);
                    ((ILineReflectCalDevice)((ITRXSubSet)subsetCollection[CalNum.One])
                        .LRXDevice[i]).DeviceTypeChangedEvent +=
                        new EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>>
                        (TRLSubSet_DeviceTypeChangedEvent);
                }
                for (LRXBreakPointBand BP = LRXBreakPointBand.One; BP <= LRXBreakPointBand.Four; BP++)
                {
                    ((ITRXSubSet)subsetCollection[CalNum.One]).BreakPointFreqChangedEvent +=
                        new EventHandler<ThreeParamEventArgs<LRXBreakPointBand, double, CalNum>>(TRLSubSet_BreakPointFreqChangedEvent);
                }

                // The table is pointed at port T1_IJ before UpdateThisForm below fills it.
                trlBandDefTableControl.SelectedPort = TransmissionPort.T1_IJ;
                // The table raises UpdateLineSpecificParams to pull the dielectric and the
                // microstrip kit or waveguide cutoff from this dialog.
                trlBandDefTableControl.UpdateLineSpecificParams += new EventHandler(this.trlBandDefTableControl_UpdateLineSpecificParams);

                // A recalled kit that carries LRL/LRM data triggers the warning in
                // TRXParams_LRXTRXCalKitRecalledEvent.
                MTCalibrator.TRXParams.LRXTRXCalKitRecalledEvent += TRXParams_LRXTRXCalKitRecalledEvent;

                // The microstrip sub-dialog is looked up in DialogCollections by its key and cast.
                // Detaching in the else branch checks LineType the same way, so it relies on
                // LineType still being Microstrip at that time.
                if (LineType == LineType.Microstrip)
                    ((UserDefineMicrostripDlg)(DialogCollections["UserDefineMcrstrpDialog"]))
                    .ValueChangedEvent += new ValueChangedEventHandler(TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent);

                // Fills every control from TRXParams after the handlers are in place, while
                // isInitialization is still true.
                UpdateThisForm();
            }
            else
            {
                // Detaches what the if branch attached; the table's SelectedPort is left as it
                // was.
                MTCalibrator.RefImpedanceEvent -= new EventHandler(MTCalibrator_RefImpedanceEvent);

                ((ITRXSubSet)subsetCollection[CalNum.One]).LineRepresentationChangedEvent -=
                      new EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>>(TRLSubSet_LineRepresentationChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectionTypeToUseChangedEvent -=
                    new EventHandler<ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>>
                    (TRLSubSet_ReflectionTypeToUseChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.OpenLike.OffsetLengthChangedEvent -=
                    new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_OpenOffsetLengthChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.ShortLike.OffsetLengthChangedEvent -=
                    new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_ShortOffsetLengthChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).ReflectComponent.EnforcedPassivityChangedEvent -=
                    new EventHandler<TwoParamEventArgs<bool, CalNum>>(TRLSubSet_EnforcedPassivityChangedEvent);
                ((ITRXSubSet)subsetCollection[CalNum.One]).NumBandChangedEvent -=
                       new EventHandler<TwoParamEventArgs<short, CalNum>>(TRLSubSet_NumBandChangedEvent);
                for (LRXDevicesNum i = LRXDevicesNum.One; i <= LRXDevicesNum.Ten; i++)
                {
                    ((ILineReflectCalLineModel)((ITRXSubSet)subsetCollection[CalNum.One]).LRXDevice[i].LineModel).LineLengthChangedEvent -=
                        new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(TRLSubSet_LineLengthChangedEvent);
                    ((ILineReflectCalDevice)((ITRXSubSet)subsetCollection[CalNum.One])
                        .LRXDevice[i]).DeviceTypeChangedEvent -=
                        new EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>>
                        (TRLSubSet_DeviceTypeChangedEvent);
                }
                for (LRXBreakPointBand BP = LRXBreakPointBand.One; BP <= LRXBreakPointBand.Four; BP++)
                {
                    ((ITRXSubSet)subsetCollection[CalNum.One]).BreakPointFreqChangedEvent -=
                        new EventHandler<ThreeParamEventArgs<LRXBreakPointBand, double, CalNum>>(TRLSubSet_BreakPointFreqChangedEvent);
                }

                trlBandDefTableControl.UpdateLineSpecificParams -= new EventHandler(this.trlBandDefTableControl_UpdateLineSpecificParams);

                MTCalibrator.TRXParams.LRXTRXCalKitRecalledEvent -= TRXParams_LRXTRXCalKitRecalledEvent;
                if (LineType == LineType.Microstrip)
                    ((UserDefineMicrostripDlg)(DialogCollections["UserDefineMcrstrpDialog"]))
                    .ValueChangedEvent -= new ValueChangedEventHandler(TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent);
            }

            #endregion

            isInitialization = false;
        }
        protected virtual void TRXParams_LRXTRXCalKitRecalledEvent(object sender, EventArgs e)
        {
            MessageBox.Show(this, "The selected " + filename + " has LRL/LRM cal kit info. For TRL/TRM cals, the line 1 length will be set to 0 and that line will be used for all bands." , "Loading",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Refreshes the connector info when the microstrip definition sub-dialog reports a change.
        /// </summary>
        void TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
             UpdateMicrostripConnectorInfo();  
        }

        /// <summary>
        /// Supplies the table with the values it needs for line conversions. The current dielectric
        /// is always sent, plus the kit id for microstrip or the cutoff in GHz, as shown in the
        /// field, for waveguide. Other line types send nothing more.
        /// </summary>
        protected void trlBandDefTableControl_UpdateLineSpecificParams(object sender, EventArgs e)
        {
            TrlBandDefTableControl.Dielectric = this.dielectricPE.Value;

            if (LineType == LineType.Microstrip)
                TrlBandDefTableControl.MicrostripKitId = MicrostripKitId;
            else if (LineType == LineType.Waveguide)
                TrlBandDefTableControl.CutoffFreqWG = waveguideCutoffFreqPE.Value;
        }

        

        /// <summary>
        /// Exposes the table control; assigning a new one does not move the event hooks made in
        /// SubscribeEvents to it.
        /// </summary>
        public TRLBandDefTableControl TrlBandDefTableControl
        {
            get { return trlBandDefTableControl; }
            set { trlBandDefTableControl = value; }
        }


        #endregion

        #region other pvt methods

        /// <summary>
        /// Refreshes the form from the live TRXParams rather than from a default set.
        /// </summary>
        protected void UpdateThisForm()
        {
            UpdateThisForm(TRXParams);
         }
        /// <summary>
        /// Validation depends only on the table's entries; the other fields are not checked here.
        /// </summary>
        protected override bool ValidateEntries()
        {
            return trlBandDefTableControl.ValidateTableEntries();
        }

        /// <summary>
        /// Copies trxParams into the controls. Normal refreshes pass TRXParams, and Restore
        /// Defaults passes the cached default set; the waveguide fields are read from trxParams
        /// only in the first case. It ends by setting SendCommit.
        /// </summary>
        private void UpdateThisForm(AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal trxParams)
        {
            // Dialog and table are both reset to Length so the SetLineRepresentation call at the
            // end starts from a known representation.
            this.lineRepresentation = LRXLineRepresentation.Length;
            trlBandDefTableControl.LineRep = LRXLineRepresentation.Length;

            this.Text = "Two Port Cal Setup" + NameOfDialog();

            // Shows the kit name last loaded into subset One.
            this.kitTextBox.Text = trxParams.LRXSubSetCollections[CalNum.One].LastLoadedCAlKitName;

            double start;
            double stop;
            


            #region determine frequency range to pass to trlBandDefTableControl
            // Start at 0 and stop at the largest double ask for the widest range;
            // GetAppropriateStartStopFreq narrows both through ref to what the active channel's
            // application allows, and the table receives the result.
            start = 0;
            stop = double.MaxValue;
            // Clip the selected range to within the analyzer's frquency range.
            SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref start, ref stop);
            #endregion


            #region OffsetLength
            // The model holds offsets in meters and the fields show mm, so 0.0025 m appears as
            // 2.5.
            shortOffsetLengthPE.Value = Convert.ToDecimal(trxParams.ReflectComponent.ShortLike.OffsetLength * 1000);
            openOffsetLengthPE.Value = Convert.ToDecimal(trxParams.ReflectComponent.OpenLike.OffsetLength * 1000);
            #endregion

            passivityCheckBox.Checked = trxParams.ReflectComponent.EnforcedPassivity;

            #region Show specific Items
            if (LineType == LineType.Microstrip)
            {
                // Microstrip shows the kit selector and info button, hides the waveguide cutoff,
                // then loads the calibrator's kit id and its connector info.
                DisplayMicrostripItems(true);
                DisplayWaveguideItems(false);
                UpdateEffectiveLengthNote();

                MicrostripKitId = MTCalibrator.MicrostripKitId;
                UpdateMicrostripConnectorInfo();
            }
            else if (LineType == LineType.Waveguide)
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(true);
                UpdateEffectiveLengthNote();

                // Stored cutoff is in Hz and the field shows GHz, so 6.5e9 Hz appears as 6.5. A
                // restore keeps the defaults that restoreDefaultBtn_Click has just put in.
                if (trxParams == TRXParams)
                {
                    waveguideCutoffFreqPE.Value = Convert.ToDecimal(trxParams.WaveGuideParams.CutOffFreq / 1e+9);

                    dielectricPE.Value = Convert.ToDecimal(trxParams.WaveGuideParams.Dieletric);
                }
            }
            else
            {
                // Any other line type hides both groups and the effective-length note.
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(false);

                EffectiveLengthNote.Visible = false;
            }
            #endregion

            // Set after the kit list is rebuilt, whose selection change would put the kit default.
            UpdateMTSubstrateParams();

            // The table is filled from subset One with the clipped range, the initialization flag
            // and band One. It also gets the dielectric now in dielectricPE, already updated for
            // waveguide or by the kit.
            trlBandDefTableControl.UpdateControl(trxParams.TRXSubSetCollection[CalNum.One], MTCalibrator,
                start, stop, Convert.ToDouble(this.dielectricPE.Value), isInitialization, BandNum.One);

            // Applies the stored representation once the table holds its values.
            this.SetLineRepresentation(trxParams.LineRepresentation);

            SendCommit = true;

        }

        /// <summary>
        /// The microstrip and waveguide labels share the same position at x=404, so the Display
        /// methods show only one group at a time.
        /// </summary>
        private void DisplayMicrostripItems(bool isVisible)
        {
            microstripKitLabel.Visible = isVisible;
            microstripKitSel.Visible = isVisible;
            microstripInfoButton.Visible = isVisible;
        }

        private void DisplayWaveguideItems(bool isVisible)
        {
            waveguideCutoffFrequencyLabel.Visible = isVisible;
            waveguideCutoffFreqPE.Visible = isVisible;
        }

        /// <summary>
        /// Writes the form back to TRXParams after the base dialog writes its own fields. An
        /// exception is logged instead of thrown, which leaves any earlier writes in place.
        /// SendCommit is set whether or not the writes succeed.
        /// </summary>
        protected override void UpdateMTVariables()
        {
            try
            {
                base.UpdateMTVariables();

                // The dialog's current representation is stored, not the one loaded from the kit.
                TRXParams.LineRepresentation = this.lineRepresentation;
                if (LineType == LineType.Waveguide)
                {
                    // A value of 6.5 in the field is stored as 6.5e9 Hz.
                    TRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(waveguideCutoffFreqPE.Value) * 1e+9; //convert GHz to Hz
                    TRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(this.dielectricPE.Value);
                }

                // The table writes its line data using the same representation and dielectric as
                // the dialog.
                this.trlBandDefTableControl.UpdateMTVariables(this.lineRepresentation, Convert.ToDouble(this.dielectricPE.Value));

                // Offsets are only written when their fields are visible; 2.5 mm is stored as
                // 0.0025 m.
                if (shortOffsetLengthPE.Visible)
                    TRXParams.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthPE.Value) / 1000; //convert mm to m;
                if (openOffsetLengthPE.Visible)
                    TRXParams.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthPE.Value) / 1000; //convert mm to m;

                TRXParams.ReflectComponent.EnforcedPassivity = this.passivityCheckBox.Checked;
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in updating TwoPortCalSetupTRLDlg params: " + err.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion


        #region Button Event Handlers

        /// <summary>
        /// Default data folder, used when no remembered directory exists.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        /// <summary>
        /// Loads a .lcf kit into subset One. ReadKitFromXMLFile reports the file's line type
        /// through the ref argument, which starts as the dialog's LineType. If the type differs,
        /// the calibrator's LineType is switched, the form refreshed and this dialog closed;
        /// otherwise the form is only refreshed. On Cancel isSucess stays true, so the form is
        /// still refreshed from the current parameters.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            bool isSucess = true;
            LineType lineType = LineType;
            
            try
            {
                // The data folder is created if missing so the file dialog has a valid starting
                // place.
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath); 
                }

                // lastDirectory falls back to the data folder when it is unset or no longer
                // exists.
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    // Set the last directory to global data path - should be the default
                    lastDirectory = DataPath;
                }

                openFileDialog1.InitialDirectory = lastDirectory;

                openFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // filename is kept for the warning shown by
                    // TRXParams_LRXTRXCalKitRecalledEvent.
                    filename = openFileDialog1.FileName.Trim();

                    // Get the directory path from the selected specData filename.
                    Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);

                    // A false result for a file with invalid data leads to the warning below.
                    isSucess = TRXParams.ReadKitFromXMLFile(filename, ref lineType, CalNum.One);
                }

                if (isSucess)
                {
                    if (MTCalibrator.LineType != lineType)
                    {
                        MTCalibrator.LineType = lineType;
                        UpdateThisForm();

                        Close();
                    }
                    else
                    {
                        UpdateThisForm();
                    }
                    
                }
                else
                {
                    MessageBox.Show(this, "The selected " + filename + " has some invalid data. Please select a different file.",
                        "Loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception err)
            {
                // Exceptions from file access or parsing are both logged and shown to the user.
                WriteErrorToEventLog("Error in loadCalKit in TwoPortCalSetupTRLDlg " + err.Message);
                MessageBox.Show(this, "Error Occured: " + err.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the form as a .lcf kit. ValidateAndUpdateMT(true) runs first, and nothing is
        /// written unless it returns true.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateAndUpdateMT(true))
                {
                    if (!Directory.Exists(DataPath))
                    {
                        Directory.CreateDirectory(DataPath);
                    }

                    if (lastDirectory == null || !Directory.Exists(lastDirectory))
                    {
                        // Set the last directory to global data path - should be the default
                        lastDirectory = DataPath;
                    }

                    saveFileDialog1.InitialDirectory = lastDirectory;

                    saveFileDialog1.Title = "Save Kit";
                    saveFileDialog1.Filter = "LRL/LRM Cal Kit Files (*.lcf)|*.lcf";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.FileName = "CalKit.lcf";

                    // The on-screen keyboard is shown for typing the file name and closed in
                    // finally on every path.
                    OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The extension check is a substring test, so "kit" becomes "kit.lcf"
                        // while "kit.lcf.old" gets nothing added.
                        if (!saveFileDialog1.FileName.Contains(".lcf") && !saveFileDialog1.FileName.Contains(".LCF"))
                        {
                            saveFileDialog1.FileName += ".lcf";
                        }

                        // An empty name box is filled with a default name, which is both shown and
                        // saved in the file.
                        if (this.kitTextBox.Text == "")
                        {
                            kitTextBox.Text = "TRL/TRM Cal Kit";
                        }

                        // The kit is written for the dialog's current LineType and subset One.
                        TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, this.kitTextBox.Text.ToString(), CalNum.One);

                        // Get the directory path from the selected specData filename.
                        Globals.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in saveCalKit in TwoPortCalSetupTRLDlg " + err.Message);
                MessageBox.Show(this, "Error Occured: " + err.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }


        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Passes the cancel to the table through HandleCancelBtnClick.
            trlBandDefTableControl.HandleCancelBtnClick();
        }

        /// <summary>
        /// After confirmation, clears the kit name and resets the non-calibration fields and the
        /// line-type fields, then fills the form from the cached default set. This method writes
        /// nothing to TRXParams itself.
        /// </summary>
        protected void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            // Check to see if the user wants to restore all values
            DialogResult result = MessageBox.Show(this,
                "This will restore default values and any changes made to the dialog will be lost. Click \"OK\" to continue.",
                "Restore Defaults",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);

            if (result == DialogResult.OK)
            {
                // Created on the first restore only, then reused.
                if (defaultTRXPort == null)
                {
                    TRXParams.CreateDefaultInstance(out defaultTRXPort);
                }
                
                kitTextBox.Text = string.Empty;

                //handle dialog GUI specific params
                UpdateNonCalSpecificParamsToDefaults();
                if (LineType == LineType.Microstrip)
                {
                    // The dielectric follows the kit even when it was already selected and no
                    // SelectedIndexChanged comes.
                    microstripKitSel.SelectedIndex = 0;
                    // The dielectric is set from the kit selected at index 0.
                    SetDielectricValuebyMicrostripKitSelection();
                }
                else if (LineType == LineType.Waveguide)
                {
                    // Set before UpdateThisForm so the table fill below uses this dielectric.
                    waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTConstants.DfltWGCutOffFreq);
                    dielectricPE.Value = Convert.ToDecimal(MTConstants.DfltWGDielectric);
                }
                
                // Update the form accordingly
                UpdateThisForm(defaultTRXPort);
            }
        }

        #endregion

        #region Dialog GUI specific event Handlers (lengthRepTBs)
        /// <summary>
        /// Converts the table's line values from the previous representation to the one whose radio
        /// button is checked, then records it. The equality guard makes a second call for the same
        /// checked button do nothing; this matters because the three radio buttons share one
        /// CheckedChanged handler. The else branch covers the physical-length button.
        /// </summary>
        protected override void SetLineValuebyRepresentation()
        {
            //New lengthRep type
            if (lengthRadioButton.Checked)
            {
                if (lineRepresentation != LRXLineRepresentation.Length)
                {
                    trlBandDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.Length, lineRepresentation, 
                                Convert.ToDouble(dielectricPE.Value), -1);

                    this.lineRepresentation = LRXLineRepresentation.Length;
                }

            }
            else if (delayRadioButton.Checked)
            {
                if (lineRepresentation != LRXLineRepresentation.Delay)
                {
                    trlBandDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.Delay, lineRepresentation, 
                        Convert.ToDouble(dielectricPE.Value), -1);

                    this.lineRepresentation = LRXLineRepresentation.Delay;
                }
            }

            else
            {
                if (lineRepresentation != LRXLineRepresentation.PhysicalLength)
                {
                    trlBandDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.PhysicalLength, lineRepresentation,
                        Convert.ToDouble(dielectricPE.Value), -1);

                    this.lineRepresentation = LRXLineRepresentation.PhysicalLength;
                }
            }
        }

        protected void microstripInfoButton_Click(object sender, EventArgs e)
        {
            ProcessMicrostripInfoButton(sender, e);
        }

        protected void okButton_Click(object sender, EventArgs e)
        {
            ProcessOkButton(sender, e);
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender,e);
        }

        #endregion

        #region Dialog GUI radioButton specific event Handlers (lengthrep)

        /// <summary>
        /// Wired to all three representation radio buttons in InitializeComponent.
        /// </summary>
        protected void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetLineValuebyRepresentation();
        }

        #endregion


        #region MT EVENTS HANDLERS

        /// <summary>
        /// Each model-event handler in this region runs its UI work through Control.Invoke, which
        /// executes it on the thread that owns the form and returns only after it finishes.
        /// </summary>
        public void MTCalibrator_RefImpedanceEvent(System.Object sender, System.EventArgs e)
        {
            MethodInvoker method = delegate { commonFunctions.UpdateRefImpedance(MTCalibrator, refImpedancePE); };
            this.Invoke(method);
        }
        #region SUbSet
        private void TRLSubSet_LineRepresentationChangedEvent(object sender, TwoParamEventArgs<LRXLineRepresentation, CalNum> e)
        {
            MethodInvoker method = delegate { SetLineRepresentation(e.Arg1); };
            this.Invoke(method);

        }
        private void TRLSubSet_ReflectionTypeToUseChangedEvent(object sender, ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum> e)
        {
            MethodInvoker method = delegate { trlBandDefTableControl.UpdateReflectionType(e.Arg1, e.Arg2); };
            this.Invoke(method);
            
        }
        private void TRLSubSet_OpenOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {
            MethodInvoker method = delegate {
                commonFunctions.UpdateOpenOffsetLength(e.Arg1, e.Arg2, openOffsetLengthPE, openOffsetLengthPE);
                                            };
            this.Invoke(method);
        }
        private void TRLSubSet_ShortOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {

            MethodInvoker method = delegate {
                commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2, shortOffsetLengthPE, shortOffsetLengthPE);
                                            };
            this.Invoke(method);
        }
        private void TRLSubSet_EnforcedPassivityChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker method = delegate {
                commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2, passivityCheckBox, passivityCheckBox);
                                            };
            this.Invoke(method);
        }
        private void TRLSubSet_NumLineChangedEvent(object sender, TwoParamEventArgs<short, CalNum> e)
        {
            MethodInvoker method = delegate { trlBandDefTableControl.UpdateNumberOfBands(e.Arg1); };
            this.Invoke(method);
        }

        /// <summary>
        /// Devices map to bands by integer halving of the device enum value, so values 4 and 5 both
        /// give BandNum value 2. The band is computed outside the delegate, while the dielectric is
        /// read inside it on the UI thread.
        /// </summary>
        private void TRLSubSet_LineLengthChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            BandNum bandNum = (BandNum)((int)e.Arg2 / 2);
            MethodInvoker method = delegate
                {
                    trlBandDefTableControl.UpdateLineLength(
                        bandNum, Convert.ToDecimal(e.Arg1), Convert.ToDouble(dielectricPE.Value));
                };
            this.Invoke(method);
        }

        private void TRLSubSet_NumBandChangedEvent(object sender, TwoParamEventArgs<short, CalNum> e)
        {
            MethodInvoker method = delegate { trlBandDefTableControl.UpdateNumberOfBands(e.Arg1); };
            this.Invoke(method);

        }

        /// <summary>
        /// The breakpoint enum value plus one gives the BandNum value, so a breakpoint value of 0
        /// maps to band value 1.
        /// </summary>
        private void TRLSubSet_BreakPointFreqChangedEvent(object sender, ThreeParamEventArgs<LRXBreakPointBand, double, CalNum> e)
        {
            BandNum bandNum = (BandNum)(e.Arg1 + 1);
            MethodInvoker method = delegate 
            { trlBandDefTableControl.UpdateBreakpointFrequency(bandNum, e.Arg2); };
            this.Invoke(method);
        }
        /// <summary>
        /// Uses the same halving rule as TRLSubSet_LineLengthChangedEvent, so a device and its line
        /// length land in the same band row.
        /// </summary>
        private void TRLSubSet_DeviceTypeChangedEvent(object sender, ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum> e)
        {
            BandNum bandNum = (BandNum)((int)e.Arg2 / 2);
            MethodInvoker method = 
                delegate { trlBandDefTableControl.UpdateDeviceType(e.Arg1, bandNum); };
            this.Invoke(method);
        }

        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The representation radio buttons share
        /// lengthRepRadioButton_CheckedChanged, with Effective Length checked at start. The
        /// waveguide cutoff label sits at the same spot as the microstrip kit label, so only the
        /// Display methods keep them apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.kitnameLabel = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.loadKitGroupBox = new System.Windows.Forms.GroupBox();
            this.kitTextBox = new System.Windows.Forms.TextBox();
            this.trlBandDefTableControl = new TRLBandDefTableControl();
            this.restoreDefaultBtn = new System.Windows.Forms.Button();
            this.lineRepresentationGrpBox = new System.Windows.Forms.GroupBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.reflectionComponentGroupBox = new System.Windows.Forms.GroupBox();
            this.passivityCheckBox = new System.Windows.Forms.CheckBox();
            this.shortOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.waveguideCutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.waveguideCutoffFrequencyLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.loadKitGroupBox.SuspendLayout();
            this.lineRepresentationGrpBox.SuspendLayout();
            this.reflectionComponentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).BeginInit();
            this.SuspendLayout();
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(15, 16);
            this.refImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.refImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // EffectiveLengthNote
            // 
            this.EffectiveLengthNote.AutoSize = true;
            this.EffectiveLengthNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNote.Location = new System.Drawing.Point(14, 34);
            this.EffectiveLengthNote.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNote.TabIndex = 8;
            this.EffectiveLengthNote.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNote.Visible = false;
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(291, 16);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 110;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(135, 14);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Location = new System.Drawing.Point(477, 15);
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 114;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // delayRadioButton
            // 
            this.delayRadioButton.AutoSize = true;
            this.delayRadioButton.Location = new System.Drawing.Point(192, 19);
            this.delayRadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayRadioButton.TabIndex = 4;
            this.delayRadioButton.Text = "Delay";
            this.delayRadioButton.UseVisualStyleBackColor = true;
            this.delayRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthRadioButton
            // 
            this.lengthRadioButton.AutoSize = true;
            this.lengthRadioButton.Checked = true;
            this.lengthRadioButton.Location = new System.Drawing.Point(17, 19);
            this.lengthRadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthRadioButton.TabIndex = 3;
            this.lengthRadioButton.TabStop = true;
            this.lengthRadioButton.Text = "Effective Length";
            this.lengthRadioButton.UseVisualStyleBackColor = true;
            this.lengthRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // phyLengthRadioButton
            // 
            this.phyLengthRadioButton.AutoSize = true;
            this.phyLengthRadioButton.Location = new System.Drawing.Point(344, 19);
            this.phyLengthRadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthRadioButton.TabIndex = 5;
            this.phyLengthRadioButton.Text = "Physical Length";
            this.phyLengthRadioButton.UseVisualStyleBackColor = true;
            this.phyLengthRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.AutoScrollHorizontalMaximum = 0;
            this.scrollablePanel.Controls.Add(this.waveguideCutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.waveguideCutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.reflectionComponentGroupBox);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.lineRepresentationGrpBox);
            this.scrollablePanel.Controls.Add(this.restoreDefaultBtn);
            this.scrollablePanel.Controls.Add(this.trlBandDefTableControl);
            this.scrollablePanel.Controls.Add(this.loadKitGroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.EnableAutoScrollVertical = false;
            this.scrollablePanel.Size = new System.Drawing.Size(715, 589);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadKitGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.trlBandDefTableControl, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.restoreDefaultBtn, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.lineRepresentationGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.reflectionComponentGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideCutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideCutoffFreqPE, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(715, 589);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(715, 614);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(358, 537);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 35);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(478, 537);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 35);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(284, 15);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(90, 35);
            this.loadButton.TabIndex = 7;
            this.loadButton.Text = "Load Kit";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(188, 15);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 35);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save Kit";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // kitnameLabel
            // 
            this.kitnameLabel.AutoSize = true;
            this.kitnameLabel.Location = new System.Drawing.Point(-1, 0);
            this.kitnameLabel.Name = "kitnameLabel";
            this.kitnameLabel.Size = new System.Drawing.Size(112, 13);
            this.kitnameLabel.TabIndex = 21;
            this.kitnameLabel.Text = "Last Loaded Kit Name";
            // 
            // loadKitGroupBox
            // 
            this.loadKitGroupBox.Controls.Add(this.kitTextBox);
            this.loadKitGroupBox.Controls.Add(this.loadButton);
            this.loadKitGroupBox.Controls.Add(this.kitnameLabel);
            this.loadKitGroupBox.Controls.Add(this.saveButton);
            this.loadKitGroupBox.Location = new System.Drawing.Point(15, 469);
            this.loadKitGroupBox.Name = "loadKitGroupBox";
            this.loadKitGroupBox.Size = new System.Drawing.Size(675, 61);
            this.loadKitGroupBox.TabIndex = 22;
            this.loadKitGroupBox.TabStop = false;
            // 
            // kitTextBox
            // 
            this.kitTextBox.Location = new System.Drawing.Point(6, 25);
            this.kitTextBox.MaxLength = 64;
            this.kitTextBox.Name = "kitTextBox";
            this.kitTextBox.Size = new System.Drawing.Size(165, 20);
            this.kitTextBox.TabIndex = 21;
            // 
            // trlBandDefTableControl
            // 
            this.trlBandDefTableControl.Location = new System.Drawing.Point(11, 86);
            this.trlBandDefTableControl.MicrostripKitId = default(CalKitConst.MicrostripKitId);
            this.trlBandDefTableControl.Name = "trlBandDefTableControl";
            this.trlBandDefTableControl.Size = new System.Drawing.Size(695, 326);
            this.trlBandDefTableControl.TabIndex = 23;
            // 
            // restoreDefaultBtn
            // 
            this.restoreDefaultBtn.Location = new System.Drawing.Point(150, 537);
            this.restoreDefaultBtn.Name = "restoreDefaultBtn";
            this.restoreDefaultBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBtn.TabIndex = 22;
            this.restoreDefaultBtn.Text = "Restore Defaults";
            this.restoreDefaultBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // lineRepresentationGrpBox
            // 
            this.lineRepresentationGrpBox.Controls.Add(this.EffectiveLengthNote);
            this.lineRepresentationGrpBox.Controls.Add(this.phyLengthRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.delayRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.lengthRadioButton);
            this.lineRepresentationGrpBox.Location = new System.Drawing.Point(15, 36);
            this.lineRepresentationGrpBox.Name = "lineRepresentationGrpBox";
            this.lineRepresentationGrpBox.Size = new System.Drawing.Size(675, 50);
            this.lineRepresentationGrpBox.TabIndex = 3;
            this.lineRepresentationGrpBox.TabStop = false;
            this.lineRepresentationGrpBox.Text = "Line Length Representation";
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(237, 18);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 111;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // reflectionComponentGroupBox
            // 
            this.reflectionComponentGroupBox.Controls.Add(this.passivityCheckBox);
            this.reflectionComponentGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.reflectionComponentGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.reflectionComponentGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.reflectionComponentGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.reflectionComponentGroupBox.Location = new System.Drawing.Point(14, 410);
            this.reflectionComponentGroupBox.Name = "reflectionComponentGroupBox";
            this.reflectionComponentGroupBox.Size = new System.Drawing.Size(676, 55);
            this.reflectionComponentGroupBox.TabIndex = 112;
            this.reflectionComponentGroupBox.TabStop = false;
            this.reflectionComponentGroupBox.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line)";
            // 
            // passivityCheckBox
            // 
            this.passivityCheckBox.AutoSize = true;
            this.passivityCheckBox.Location = new System.Drawing.Point(12, 26);
            this.passivityCheckBox.Name = "passivityCheckBox";
            this.passivityCheckBox.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBox.TabIndex = 49;
            this.passivityCheckBox.Text = "Enforce Passivity";
            this.passivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.DecimalPlaces = 4;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(558, 26);
            this.shortOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthPE.TabIndex = 2;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(411, 28);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabel.TabIndex = 2;
            this.shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.DecimalPlaces = 4;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(294, 26);
            this.openOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthPE.TabIndex = 1;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(147, 28);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(404, 18);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 113;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(606, 15);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 115;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // waveguideCutoffFreqPE
            // 
            this.waveguideCutoffFreqPE.DecimalPlaces = 9;
            this.waveguideCutoffFreqPE.Location = new System.Drawing.Point(523, 16);
            this.waveguideCutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.waveguideCutoffFreqPE.Name = "waveguideCutoffFreqPE";
            this.waveguideCutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.waveguideCutoffFreqPE.TabIndex = 116;
            // 
            // waveguideCutoffFrequencyLabel
            // 
            this.waveguideCutoffFrequencyLabel.AutoSize = true;
            this.waveguideCutoffFrequencyLabel.Location = new System.Drawing.Point(404, 18);
            this.waveguideCutoffFrequencyLabel.Name = "waveguideCutoffFrequencyLabel";
            this.waveguideCutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.waveguideCutoffFrequencyLabel.TabIndex = 117;
            this.waveguideCutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // TwoPortCalSetupTRLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(715, 614);
            this.Name = "TwoPortCalSetupTRLDlg";
            this.SubDialogName = "UserDefineMatchDialog";
            this.Text = "Two Port Cal Setup (TRL/TRM, Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.loadKitGroupBox.ResumeLayout(false);
            this.loadKitGroupBox.PerformLayout();
            this.lineRepresentationGrpBox.ResumeLayout(false);
            this.lineRepresentationGrpBox.PerformLayout();
            this.reflectionComponentGroupBox.ResumeLayout(false);
            this.reflectionComponentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
