/*
 * Edits the CalA subset of the mTRL calibration held in MTCalibrator.MTRLParams, with the grid
 * control holding the per-line values and this class handling the shared settings.
 * SubscribeEvents(true) attaches the middle-tier change events and then calls UpdateThisForm to
 * copy model values into the controls. After that, each model event is marshalled onto the UI
 * thread and refreshes just the affected control. OK and Save run ValidateEntries and then write
 * the controls back through UpdateMTVariables, while Load Kit and Restore Defaults refill the form
 * from a model. Two fields carry state between these paths: lineRepresentation records which form
 * the grid values are currently in, and matchInfo is a working copy of the match model that
 * reaches the model only on commit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C = SolriFen.Globals;
using P = SolriFen.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortCalSetupMTRLCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// True only while SubscribeEvents runs. It is passed to the grid's UpdateControl, so
        /// refreshes from Load Kit or Restore Defaults pass false.
        /// </summary>
        protected bool isInitialization = false;
        /// <summary>
        /// The drop-down is filled with SHORTLIKE then OPENLIKE. UpdateMTVariables relies on that
        /// order, because it maps index 0 to ShortLike and any other index to OpenLike.
        /// </summary>
        private const string SHORTLIKE = "Short-Like";
        private const string OPENLIKE = "Open-Like";
        /// <summary>
        /// Grid column name that ValidateEntries compares row by row. The OK handler also uses its
        /// header text in the warning message.
        /// </summary>
        private const string EFFLENCOL = "effectiveLengthCol";
        /// <summary>
        /// Representation the grid values are in right now. SetLineValuebyRepresentation passes it
        /// as the source form and then overwrites it with the target form, and UpdateMTVariables
        /// hands it to the model.
        /// </summary>
        private LRXLineRepresentation lineRepresentation;
        /// <summary>
        /// Path of the kit file most recently chosen in Load Kit.
        /// </summary>
        private string filename;
        /// <summary>
        /// Created on the first Restore Defaults and reused on later ones.
        /// </summary>
        private IMTRLCal defaultMTRLPort;
        /// <summary>
        /// Working copy of CalA's match model, taken in UpdateReflectionComponent and edited
        /// through the Match Info dialog. It is written to the model only by UpdateMTVariables, so
        /// cancelling this dialog discards match edits.
        /// </summary>
        private IMTRLMatchModel matchInfo;
        /// <summary>
        /// The designer text uses "(ohms)", so the label is rebuilt with the omega symbol. The
        /// reflection group caption is also replaced with a longer note.
        /// </summary>
        public TwoPortCalSetupMTRLCoaxialDlg()
        {
            InitializeComponent();
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            EffectiveLengthNote.Visible = false;
            ReflectionComponentGrpBox.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1 and is based on physical length.) ";
            ClearMTRLLineTableControl();

        }

        /// <summary>
        /// Appends ten placeholder rows numbered 1 to 10 and hides every row from index 2 on, so
        /// two lines show at start. It adds rows rather than replacing them, and the constructor is
        /// its only caller here.
        /// </summary>
        private void ClearMTRLLineTableControl()
        {
            for (LineNum i = 0; (int)i < 10; i++)
            {
                string currval = ((int)i + 1).ToString();
                this.trlLineDefTableControl.GetGridView().Rows.Add(new Object[]
                {
                    currval, "1", "2", "3"
                }
                );
                // Rows 0 and 1 stay visible. The rest are shown later when the line count changes
                // through the grid's UpdateNumberOfLines.
                if ((int)i >= 2)
                {
                    this.trlLineDefTableControl.GetGridView().Rows[(int)i].Visible = false;
                }
            }
            reflectionTypeDropBox.SelectedItem = SHORTLIKE;
            // Hidden until useMatch is checked, which UseMatch_CheckedChanged mirrors.
            matchInfoBtn.Visible = false;
        }

        #region subscribe events and update form
        /// <summary>
        /// isInitialization is held true for the whole subscribe or unsubscribe pass. Removal works
        /// with fresh delegate instances because delegate equality compares target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            isInitialization = true;
            base.SubscribeEvents(subscribe);
            //removing handlers if the form is closing
            if (subscribe)
            {
                ChangeNameOfTheDialog();
                this.trlLineDefTableControl.SelectedPort = TransmissionPort.Magnitude;
                this.trlLineDefTableControl.UpdateLineSpecificParams += new System.EventHandler(trlLineDefTableControl_UpdateLineSpecificParams);
                this.MTCalibrator.RefImpedanceEvent += new System.EventHandler(MTCalibrator_RefImpedanceEvent);
                this.CalA.ReflectPlaneLocationChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXRefPlaneLocation, CalNum>>(CalA_ReflectPlaneLocationChangedEvent);
                this.CalA.LineRepresentationChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXLineRepresentation, CalNum>>(CalA_LineRepresentationChangedEvent);
                this.CalA.ReflectComponent.ReflectionTypeToUseChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>(CalA_ReflectionTypeToUseChangedEvent);
                this.CalA.ReflectComponent.OpenLike.OffsetLengthChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Double, CalNum>>(CalA_OpenOffsetLengthChangedEvent);
                this.CalA.ReflectComponent.ShortLike.OffsetLengthChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Double, CalNum>>(CalA_ShortOffsetLengthChangedEvent);
                this.CalA.UseMatchChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_UseMatchChangedEvent);
                this.CalA.UseOptimalLengthChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_UseOptimalLengthChangedEvent);
                this.CalA.ReflectComponent.EnforcedPassivityChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_EnforcedPassivityChangedEvent);
                this.CalA.NumLineChangedEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<short, CalNum>>(CalA_NumLineChangedEvent);
                // Covers device indices 0 to 9, matching the ten grid rows. Each device's loss,
                // reference frequency and length events feed a single grid row.
                for (LRXDevicesNum i = 0; (int)i < 10; i++)
                {
                    this.CalA.MTRLDevice[i].LineModel.LineLossChangedEvent += new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_LineLossChangedEvent);
                    this.CalA.MTRLDevice[i].LineModel.RefFrequencyChangedEvent += new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_RefFrequencyChangedEvent);
                    this.CalA.MTRLDevice[i].LineModel.LineLengthChangedEvent += new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_LineLengthChangedEvent);
                }
                // Runs only after every handler is attached, so model changes from here on also
                // reach the form.
                UpdateThisForm(MTRLport);
            }
            else
            {
                this.trlLineDefTableControl.UpdateLineSpecificParams -= new System.EventHandler(trlLineDefTableControl_UpdateLineSpecificParams);
                this.MTCalibrator.RefImpedanceEvent -= new System.EventHandler(MTCalibrator_RefImpedanceEvent);
                this.CalA.ReflectPlaneLocationChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXRefPlaneLocation, CalNum>>(CalA_ReflectPlaneLocationChangedEvent);
                this.CalA.LineRepresentationChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXLineRepresentation, CalNum>>(CalA_LineRepresentationChangedEvent);
                this.CalA.ReflectComponent.ReflectionTypeToUseChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>(CalA_ReflectionTypeToUseChangedEvent);
                this.CalA.ReflectComponent.OpenLike.OffsetLengthChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Double, CalNum>>(CalA_OpenOffsetLengthChangedEvent);
                this.CalA.ReflectComponent.ShortLike.OffsetLengthChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Double, CalNum>>(CalA_ShortOffsetLengthChangedEvent);
                this.CalA.UseMatchChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_UseMatchChangedEvent);
                this.CalA.UseOptimalLengthChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_UseOptimalLengthChangedEvent);
                this.CalA.ReflectComponent.EnforcedPassivityChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, CalNum>>(CalA_EnforcedPassivityChangedEvent);
                this.CalA.NumLineChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<short, CalNum>>(CalA_NumLineChangedEvent);
                for (LRXDevicesNum i = 0; (int)i < 10; i++)
                {
                    this.CalA.MTRLDevice[i].LineModel.LineLossChangedEvent -= new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_LineLossChangedEvent);
                    this.CalA.MTRLDevice[i].LineModel.RefFrequencyChangedEvent -= new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_RefFrequencyChangedEvent);
                    this.CalA.MTRLDevice[i].LineModel.LineLengthChangedEvent -= new System.EventHandler<ThreeParamEventArgs<Double, LRXDevicesNum, CalNum>>(CalA_LineLengthChangedEvent);
                }
            }
            isInitialization = false;

        }

        /// <summary>
        /// Gives the grid the dielectric value currently in the spin box whenever the grid asks for
        /// line-specific parameters.
        /// </summary>
        protected virtual void trlLineDefTableControl_UpdateLineSpecificParams(object sender, EventArgs e)
        {
            this.trlLineDefTableControl.Dielectric = dielectricPE.Value;
        }

        /// <summary>
        /// Sets the reference impedance to 50 and the dielectric by line type: 1.000649 for
        /// Coaxial, 6.69 for MicroStrip. Any other line type keeps its current dielectric.
        /// </summary>
        protected virtual void UpdateNonCalSpecificParamsToDefaults()
        {
            refImpedancePE.Value = Convert.ToDecimal(50);
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial)
                this.dielectricPE.Value = Convert.ToDecimal(1.000649);
            else if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.MicroStrip)
                this.dielectricPE.Value = Convert.ToDecimal(6.69);
        }

        /// <summary>
        /// The substrate parameters are loaded first because later steps, the representation switch
        /// in particular, read dielectricPE.Value. The grid is loaded next, and only then is its
        /// representation applied.
        /// </summary>
        protected virtual void UpdateThisForm(IMTRLCal mtrlPort)
        {
            IMTRLSubSet calA = mtrlPort.MTRLSubSetCollections[CalNum.CalA];
            // Reset before the grid reload, so the SetLineRepresentation call below passes Length
            // as the form the freshly loaded values are in.
            lineRepresentation = LRXLineRepresentation.Length;
            //Update the Form
            updateMTSubstrateParams();
            UpdateRefPlaneLocation(calA);
            //update LastLoadedCalKit Name
            kitTextBox.Text = mtrlPort.MTRLSubSetCollections[CalNum.CalA].LastLoadedCAlKitName;
            //update the trl line advanced
            double startfreq = 0, stopfreq = Double.MaxValue;
            // The range starts wide (0 to Double.MaxValue) and is narrowed by reference by the
            // active application. The result bounds what the grid accepts.
            SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref startfreq, ref stopfreq);
            this.trlLineDefTableControl.UpdateControl(mtrlPort.MTRLSubSetCollections[CalNum.CalA], MTCalibrator, startfreq, stopfreq, isInitialization);
            //update line representation
            SetLineRepresentation(calA.LineRepresentation);
            //update reflection component
            UpdateReflectionComponent(mtrlPort);
            //send Commit to the PNA
            this.SendCommit = true;
        }

        private void UpdateReflectionComponent(IMTRLCal mtrlPort)
        {
            IMTRLSubSet calA = mtrlPort.MTRLSubSetCollections[CalNum.CalA];
            // A clone, so edits in the Match Info dialog stay off the model until OK or Save.
            calA.MatchModel.CreateMemberwiseClone(out this.matchInfo);
            //updated the the reflection component model
            UpdateReflectionType(calA);
            UpdateShortOffsetLength(calA);
            UpdateOpenOffsetLength(calA);
            //Match information
            UpdateUseMatch(calA);
            UpdateOptimalLength(calA);
            //enforced Pass
            UpdateEnforcedPassivity(calA);
        }

        /// <summary>
        /// Coaxial and NonDispersive both read the reference plane's DielectricVal, while
        /// MicroStrip reads the effective dielectric. Other line types leave the spin box
        /// unchanged.
        /// </summary>
        protected virtual void updateMTSubstrateParams()
        {
            UpdateRefImpedance();
            if (this.LineType == MTEnum.LineType.Coaxial ||
                this.LineType == MTEnum.LineType.NonDispersive)
                this.dielectricPE.Value = Convert.ToDecimal(this.CurrentApp.ReferencePlane.DielectricVal);
            else if (this.LineType == MTEnum.LineType.MicroStrip)
                this.dielectricPE.Value = Convert.ToDecimal(this.CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
        }

        /// <summary>
        /// Returns true when at least one of the first numLines rows differs from row 0 in the
        /// effective-length column, comparing display strings. For example, 10.0 and 10.0 give
        /// false, while 10.0 and 12.5 give true. With one line or fewer the loop never runs, so the
        /// result is false. Int32.Parse throws on non-numeric text, and the caller decides how that
        /// surfaces.
        /// </summary>
        private bool ValidateEntries()
        {
            Int32 numLines = Int32.Parse(this.trlLineDefTableControl.GetNumberLinesForTRLCal());
            for (int i = 1; i < numLines; i++)
            {
                if (this.trlLineDefTableControl.GetGridView().Rows[0].Cells[EFFLENCOL].FormattedValue.ToString() !=
                   this.trlLineDefTableControl.GetGridView().Rows[i].Cells[EFFLENCOL].FormattedValue.ToString())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Line types other than Coaxial and NonDispersive keep the designer title.
        /// </summary>
        private void ChangeNameOfTheDialog()
        {
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial)
            {
                this.Text = "Two Port Cal Setup (mTRL, Coaxial)";
            }
            else if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.NonDispersive)
            {
                this.Text = "Two Port Cal Setup (mTRL, Non-Dispersive)";
            }
        }

        /// <summary>
        /// Checking a radio button also raises its CheckedChanged handler, so
        /// SetLineValuebyRepresentation can run more than once per switch. Because
        /// lineRepresentation is updated after each run, the later runs pass equal source and
        /// target forms. Any enum value outside the three cases throws.
        /// </summary>
        private void SetLineRepresentation(LRXLineRepresentation linRep)
        {
            switch (linRep)
            {
                case LRXLineRepresentation.Delay:
                    delayRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.Length:
                    lengthRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.PhysicalLength:
                    phyLengthRadioButton.Checked = true;
                    break;
                default:
                    throw new ArgumentException("Invalid LineRepresentation");
            }
            SetLineValuebyRepresentation();
        }


        #endregion

        /// <summary>
        /// Re-applies the representation chosen by the radio buttons. Both parameters are optional,
        /// so it can also be called with no arguments.
        /// </summary>
        private void LengthRepRadioButtonsCheckChanged(object sender = null, EventArgs e = null)
        {
            SetLineValuebyRepresentation();
        }

        /// <summary>
        /// The dialog closes only when validation passes. Otherwise the user is told which column
        /// needs distinct values and the dialog stays open. UpdateMTVariables logs its own errors,
        /// so this catch mostly sees failures from validation or Close.
        /// </summary>
        private void okBtn_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (ValidateEntries())
                {
                    UpdateMTVariables();
                    this.Close();
                }
                else
                {
                    string colName = this.trlLineDefTableControl.GetGridView().Columns[EFFLENCOL].HeaderText;
                    MessageBox.Show(this, "At least one of the entries in the " + colName + " column should be different.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in okButton_Click method: " + err.Message);
                MessageBox.Show(this, "Error Occured: " + err.Message, "MTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Re-read from MTCalibrator on every access rather than cached.
        /// </summary>
        private IMTRLCal MTRLport
        {
            get
            {
                return MTCalibrator.MTRLParams;
            }
        }

        /// <summary>
        /// Compares the model's port 1 and port 2 matches with the working copy. The ||
        /// short-circuits, so port 2 is checked only when port 1 shows no change.
        /// </summary>
        private bool CheckForMatchInfoChanges()
        {
            bool setChanged = false;
            var srcMatchN1 = MTRLport.MTRLSubSetCollections[CalNum.CalA].MatchModel.Matches[PortNumberEnum.PORT1];
            var srcMatchN2 = MTRLport.MTRLSubSetCollections[CalNum.CalA].MatchModel.Matches[PortNumberEnum.PORT2];
            var destMatchN1 = matchInfo.Matches[PortNumberEnum.PORT1];
            var destMatchN2 = matchInfo.Matches[PortNumberEnum.PORT2];
            setChanged = setChanged || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(srcMatchN1, destMatchN1);
            setChanged = setChanged || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(srcMatchN2, destMatchN2);
            return setChanged;
        }
        /// <summary>
        /// Pushes every control value into the model and the current application. An exception is
        /// logged and stops the remaining assignments, but SendCommit is still set in finally.
        /// </summary>
        protected virtual void UpdateMTVariables()
        {
            IMTRLSubSet calA = MTRLport.MTRLSubSetCollections[CalNum.CalA];
            try
            {
                //updateMatchInfo
                if (CheckForMatchInfoChanges())
                    MTRLport.SetMatchInfoChanged();
                calA.LineRepresentation = lineRepresentation;
                if (this.LineType == MTEnum.LineType.MicroStrip)
                    this.CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(dielectricPE.Value);
                else if (this.LineType == MTEnum.LineType.Coaxial || this.LineType == MTEnum.LineType.NonDispersive)
                    this.CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                if (endOfLine1RadioButton.Checked)
                    calA.RefPlaneLocation = LRXRefPlaneLocation.EndsOfLine1;
                else
                {
                    calA.RefPlaneLocation = LRXRefPlaneLocation.MiddleOfLine1;
                }
                this.trlLineDefTableControl.UpdateMTVariables(lineRepresentation, Convert.ToDouble(dielectricPE.Value));
                // Only visible offset boxes are written. The UI value in mm is divided by 1000, so
                // 2.5 becomes 0.0025.
                if (shortOffsetLengthPE.Visible)
                    calA.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthPE.Value) / 1000.0;
                if (openOffsetLengthPE.Visible)
                    calA.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthPE.Value) / 1000.0;
                // Index 0 maps to ShortLike; any other index, including -1 when nothing is
                // selected, maps to OpenLike.
                calA.ReflectComponent.ReflectionTypetoUse = (reflectionTypeDropBox.SelectedIndex == 0)
                                        ? LRXReflectionTypeUse.ShortLike : LRXReflectionTypeUse.OpenLike;
                //updated the above in matchInfo var - so update the MT
                if (useMatch.Checked)
                    calA.UseMatch = true;
                else
                    calA.UseMatch = false;
                if (optLenSuperWeightChkBox.Checked)
                    calA.OptimalLength = true;
                else
                    calA.OptimalLength = false;
                // Copies the working match data, including the delta possibly edited in the Match
                // Info dialog, into the model.
                calA.MatchModel.Matches = matchInfo.Matches;
                calA.MatchModel.ElectricalLineDelta = matchInfo.ElectricalLineDelta;
                calA.ReflectComponent.EnforcedPassivity = passivityCheckBox.Checked;

            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortLRLCoax params: " + e.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Only the controls and the working match copy are reset, apart from the kit name. The
        /// model itself changes only if the user then presses OK or Save.
        /// </summary>
        protected virtual void restoreDefaultBtn_Clicked(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(this, "This will restore default values and any changes made to the dialog will be lost. Click \"OK\" to continue.", "Restore Defaults",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (res == DialogResult.OK)
            {
                if (defaultMTRLPort == null)
                    MTRLport.CreateDefaultInstance(out defaultMTRLPort);
                kitTextBox.Text = String.Empty;
                // The kit name is cleared in both the live model and the default instance, so the
                // name shown after the reload below is empty.
                MTRLport.MTRLSubSetCollections[CalNum.CalA].LastLoadedCAlKitName = String.Empty;
                defaultMTRLPort.MTRLSubSetCollections[CalNum.CalA].LastLoadedCAlKitName = String.Empty;
                // This also runs updateMTSubstrateParams, which reads the live impedance and
                // dielectric. UpdateNonCalSpecificParamsToDefaults at the end overwrites those two
                // fields with defaults.
                UpdateThisForm(defaultMTRLPort);
                // Re-cloned from the defaults after UpdateThisForm, then given the default
                // electrical line delta.
                defaultMTRLPort.MTRLSubSetCollections[CalNum.CalA].MatchModel.CreateMemberwiseClone(out this.matchInfo);
                this.matchInfo.ElectricalLineDelta = MTConstants.ElectricalLineDefaultDelta;
                UpdateNonCalSpecificParamsToDefaults();
            }
        }

        /// <summary>
        /// The child dialog edits a separate clone. matchInfo takes its matches and delta only when
        /// the child returns OK, so cancelling leaves matchInfo as it was.
        /// </summary>
        private void matchInfoBtn_Clicked(object sender, EventArgs e)
        {
            IMTRLMatchModel UIMatchInfo;
            this.matchInfo.CreateMemberwiseClone(out UIMatchInfo);
            UIMatchInfo.ElectricalLineDelta = this.matchInfo.ElectricalLineDelta;
            UserDefineMatchDlg matchDlg = new UserDefineMatchDlg(UIMatchInfo.Matches, false, this.CalMethod, LRXMatchType.ThruMatch, UIMatchInfo.ElectricalLineDelta);
            matchDlg.SetDeviceNumAndCalNum(LRXDevicesNum.Line0, CalNum.CalA);
            DialogResult res = matchDlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.matchInfo.Matches = matchDlg.Matches;
                this.matchInfo.ElectricalLineDelta = matchDlg.ElectricalLineDelta;
            }
        }

        /// <summary>
        /// No work is done here. The designer sets this button's DialogResult to Cancel, and
        /// nothing from the controls or matchInfo is written to the model.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On success the kit is read straight into the model's CalA and the form is refreshed from
        /// it. Exceptions are only logged, and no message is shown for them.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            bool isfileread = true;
            MTEnum.LineType ltype = this.LineType;
            try
            {
                // Creates the data folder if missing and falls back to it when lastDirectory is
                // unset or no longer exists.
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
                if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }
                openFileDialog1.InitialDirectory = lastDirectory;
                openFileDialog1.Filter = GUIConstants.mTRLFilter;
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;


                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    filename = openFileDialog1.FileName.Trim();
                    C.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
                    // Also reports the line type stored in the file. If that type differs from the
                    // calibrator's, the calibrator is switched, the form is refreshed and this
                    // dialog closes.
                    isfileread = MTCalibrator.MTRLParams.ReadKitFromXMLFile(filename, out ltype, CalNum.CalA);
                    if (isfileread)
                    {
                        if (this.MTCalibrator.LineType != ltype)
                        {
                            this.MTCalibrator.LineType = ltype;
                            UpdateThisForm(MTRLport);
                            this.Close();
                        }
                        else
                            UpdateThisForm(MTRLport);
                    }

                    // A read that returns false shows this warning and leaves the dialog open.
                    if (isfileread == false)
                    {
                        MessageBox.Show(this, "The selected " + filename + " has some invalid data. Please select a different file.", "Loading",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in loadCalKit " + err.Message);
            }
        }

        /// <summary>
        /// With isSave true the model is updated but the dialog stays open. Failed validation
        /// returns false silently, with no warning. Only VNAArgumentException is caught, and a
        /// message is shown only for FrequencyPointInvalid; other exceptions reach the caller.
        /// </summary>
        private bool ValidateAndUpdateMT(bool isSave = false)
        {
            bool retval = true;
            try
            {
                if (ValidateEntries())
                {
                    UpdateMTVariables();
                    if (isSave == false) //no need to update and close
                        this.Close();
                }
                else
                    retval = false;
            }
            catch (VNAArgumentException err)
            {
                if (err.ErrorCode == ExceptionEnum.FrequencyPointInvalid)
                {
                    MessageBox.Show(this, err.Message, err.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// The model is updated before a file is chosen, so cancelling the save dialog still leaves
        /// the model updated. The on-screen keyboard is closed in finally even on error.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateAndUpdateMT(true)) //no need to update and close
                {
                    if (!System.IO.Directory.Exists(DataPath))
                    {
                        System.IO.Directory.CreateDirectory(DataPath);
                    }
                    if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }
                    saveFileDialog1.InitialDirectory = lastDirectory;
                    saveFileDialog1.Title = "Save Kit";
                    saveFileDialog1.Filter = GUIConstants.mTRLFilter;
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.FileName = "CalKit.mlcf";

                    P.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The suffix is appended only when neither ".mlcf" nor ".MLCF" appears
                        // anywhere in the name. For example, "kit" becomes "kit.mlcf", while
                        // "kit.Mlcf" becomes "kit.Mlcf.mlcf".
                        if (!saveFileDialog1.FileName.Contains(".mlcf") && !saveFileDialog1.FileName.Contains(".MLCF"))
                        {
                            saveFileDialog1.FileName = saveFileDialog1.FileName + ".mlcf";
                        }
                        //validate name text box
                        if (kitTextBox.Text == "")
                        {
                            // An empty kit name is replaced before writing, and the box shows the
                            // stored name afterwards.
                            kitTextBox.Text = "mTRL Cal Kit";
                        }
                        MTCalibrator.MTRLParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitTextBox.Text.ToString(), CalNum.CalA);
                        C.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in saveCalKit " + err.Message);
                MessageBox.Show(this, "Error Occured: " + err.Message, "mTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                P.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Static, so every instance of this dialog starts its file dialogs in the same last-used
        /// folder.
        /// </summary>
        private static string lastDirectory = null;

        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        #region PortExtC Event Handlers
        /// <summary>
        /// The Match Info button is visible exactly when Use Match is checked.
        /// </summary>
        private void UseMatch_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                matchInfoBtn.Visible = true;
            }
            else
            {
                matchInfoBtn.Visible = false;
            }
        }
        #endregion

        private void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetLineValuebyRepresentation();
        }


        /// <summary>
        /// Passes the target form, the current form and the dielectric to the grid, then records
        /// the target as current. If neither Length nor Delay is checked, PhysicalLength is used.
        /// </summary>
        private void SetLineValuebyRepresentation()
        {
            if (lengthRadioButton.Checked)
            {
                trlLineDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.Length, lineRepresentation, Convert.ToDouble(dielectricPE.Value));
                lineRepresentation = LRXLineRepresentation.Length;
            }
            else if (delayRadioButton.Checked)
            {
                trlLineDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.Delay, lineRepresentation, Convert.ToDouble(dielectricPE.Value));
                lineRepresentation = LRXLineRepresentation.Delay;
            }
            else
            {
                trlLineDefTableControl.SetLineValuebyRepresentation(LRXLineRepresentation.PhysicalLength, lineRepresentation, Convert.ToDouble(dielectricPE.Value));
                lineRepresentation = LRXLineRepresentation.PhysicalLength;
            }
        }
        /// <summary>
        /// Re-resolved through MTRLport on each access, so handlers always act on the calibrator's
        /// current CalA subset.
        /// </summary>
        private IMTRLSubSet CalA { get { return MTRLport.MTRLSubSetCollections[CalNum.CalA]; } }
        #region MT event handlers
        /// <summary>
        /// Model events can arrive off the UI thread. Invoke runs each refresh synchronously on the
        /// thread that owns this form.
        /// </summary>
        void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(UpdateRefImpedance));
        }

        void CalA_ReflectPlaneLocationChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateRefPlaneLocation(CalA); };
            this.Invoke(inv);
        }

        void CalA_LineRepresentationChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { SetLineRepresentation(CalA.LineRepresentation); };
            this.Invoke(inv);
        }

        void CalA_ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateReflectionType(CalA); };
            this.Invoke(inv);
        }

        void CalA_OpenOffsetLengthChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateOpenOffsetLength(CalA); };
            this.Invoke(inv);
        }

        void CalA_ShortOffsetLengthChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateShortOffsetLength(CalA); };
            this.Invoke(inv);
        }

        void CalA_UseMatchChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateUseMatch(CalA); };
            this.Invoke(inv);
        }

        void CalA_UseOptimalLengthChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateOptimalLength(CalA); };
            this.Invoke(inv);
        }

        void CalA_EnforcedPassivityChangedEvent(object sender, EventArgs e)
        {
            MethodInvoker inv = delegate { UpdateEnforcedPassivity(CalA); };
            this.Invoke(inv);
        }

        void CalA_NumLineChangedEvent(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(UpdateNumberOfLines));
        }

        /// <summary>
        /// Arg1 is the new value and Arg2 the device row; the CalNum in Arg3 is not used.
        /// </summary>
        void CalA_LineLossChangedEvent(object sender, ThreeParamEventArgs<Double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker inv = delegate { UpdateLineLoss(e.Arg1, e.Arg2); };
            this.Invoke(inv);
        }

        void CalA_RefFrequencyChangedEvent(object sender, ThreeParamEventArgs<Double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker inv = delegate { UpdateLineRefFrequency(e.Arg1, e.Arg2); };
            this.Invoke(inv);
        }

        void CalA_LineLengthChangedEvent(object sender, ThreeParamEventArgs<Double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker inv = delegate { UpdateLineLength(e.Arg1, e.Arg2); };
            this.Invoke(inv);
        }
        #endregion

        private void UpdateEnforcedPassivity(IMTRLSubSet calA)
        {
            this.passivityCheckBox.Checked = calA.ReflectComponent.EnforcedPassivity;
        }

        private void UpdateRefImpedance()
        {
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
        }

        void UpdateRefPlaneLocation(IMTRLSubSet calA)
        {
            if (calA.RefPlaneLocation == LRXRefPlaneLocation.EndsOfLine1)
                endOfLine1RadioButton.Checked = true;
            else
                middleOfLine1RadioButton.Checked = true;
        }

        void UpdateReflectionType(IMTRLSubSet calA)
        {
            if (calA.ReflectComponent.ReflectionTypetoUse == LRXReflectionTypeUse.ShortLike)
                reflectionTypeDropBox.SelectedItem = SHORTLIKE;
            else
                reflectionTypeDropBox.SelectedItem = OPENLIKE;
        }

        void UpdateShortOffsetLength(IMTRLSubSet calA)
        {
            // The model value is multiplied by 1000 for the mm box, so 0.0025 becomes 2.5.
            // Assigning a value outside the control's Minimum or Maximum throws.
            shortOffsetLengthPE.Value = Convert.ToDecimal(calA.ReflectComponent.ShortLike.OffsetLength * 1000);
        }

        void UpdateOpenOffsetLength(IMTRLSubSet calA)
        {
            openOffsetLengthPE.Value = Convert.ToDecimal(calA.ReflectComponent.OpenLike.OffsetLength * 1000);
        }

        void UpdateUseMatch(IMTRLSubSet calA)
        {
            useMatch.Checked = calA.UseMatch;
        }
        void UpdateOptimalLength(IMTRLSubSet calA)
        {
            optLenSuperWeightChkBox.Checked = calA.OptimalLength;
        }

        void UpdateNumberOfLines()
        {
            trlLineDefTableControl.UpdateNumberOfLines(CalA.NumLines);
        }

        /// <summary>
        /// The model loss is divided by 1000 before display, so 2000 shows as 2.
        /// </summary>
        void UpdateLineLoss(Double loss, LRXDevicesNum deviceNum)
        {
            trlLineDefTableControl.UpdateLineLoss(Convert.ToDecimal(loss / 1000), deviceNum);
        }

        /// <summary>
        /// The frequency is divided by 1E+9 before display, so 5E+9 shows as 5.
        /// </summary>
        void UpdateLineRefFrequency(Double refFreq, LRXDevicesNum deviceNum)
        {
            trlLineDefTableControl.UpdateLineRefFrequency(Convert.ToDecimal(refFreq / 1E+9), deviceNum);
        }

        /// <summary>
        /// The grid takes lengths only in Length form. If another form is showing, the form is
        /// switched to Length and the value written (0.01 becomes 10). The previous form is then
        /// restored so the row is shown the way the user chose.
        /// </summary>
        void UpdateLineLength(Double length, LRXDevicesNum deviceNum)
        {
            LRXLineRepresentation currLR = GetUILineLengthRepressentation();
            if (currLR != LRXLineRepresentation.Length)
            {
                lengthRadioButton.Checked = true;
                trlLineDefTableControl.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
                SetLineRepresentation(currLR);
            }
            else
                trlLineDefTableControl.UpdateLineLength(Convert.ToDecimal(length * 1000), deviceNum);
        }

        /// <summary>
        /// Length is the fallback when neither PhysicalLength nor Delay is checked.
        /// </summary>
        LRXLineRepresentation GetUILineLengthRepressentation()
        {
            if (phyLengthRadioButton.Checked)
                return LRXLineRepresentation.PhysicalLength;
            else if (delayRadioButton.Checked)
                return LRXLineRepresentation.Delay;
            else
                return LRXLineRepresentation.Length;
        }
    }
}
