/*
 * Keeps the phase-localized network-extraction dialog and the middle-tier extraction object it
 * edits in step with each other. The Update... methods pull reflect settings, SnP file paths and
 * other values from activePhaseLocalizedType into the controls. The UpdateMT... methods push the
 * controls back under the updatingMT flag, so change events raised during that push are ignored.
 * SubscribeEvents chooses the active extraction object and wires its change events, and those
 * events refresh the dialog on the UI thread. UpdateStatusLabel turns the status returned by an
 * extraction into status-bar text, message boxes and, on success, closing the dialog or going on
 * to Quick Extract.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolriFen.Globals;
using SolriFen.Properties;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl
    {
        #region Element Getters and Setters
        #region Update Methods
        /// <summary>
        /// Copies every reflect-standard setting from the active middle-tier object into the
        /// dialog's properties and S1P text boxes. The first reflect is read through the
        /// IPhaseLocalizedStandard cast, the second through Reflect2Params. It is also the handler
        /// body for reflect-selection change events.
        /// </summary>
        private void UpdateReflectStandardInfo()
        {
            // The Magnitude, Length and LossModel of the first reflect are reached through the
            // IPhaseLocalizedStandard interface, while the second reflect keeps the same values in
            // Reflect2Params.
            ReflectMagnitude = 
                    ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).Magnitude;
            Reflect2Magnitude =
                activePhaseLocalizedType.Reflect.Reflect2Params.Magnitude;

            ReflectOffsetLengthInMeter
                = ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).Length;
            Reflect2OffsetLengthInMeter
                = activePhaseLocalizedType.Reflect.Reflect2Params.Length;
            ReflectControlType
                = activePhaseLocalizedType.Reflect.ReflectCtrlType;

            TypeDReflectPortToUse
                = activePhaseLocalizedType.Reflect.ReflectPortToUse;
            // DelayToCentralFixture is read from index 1 upward, with one slot per port location,
            // and index 0 is never read here.
            CentralFixtureFirstPortLocationDelayInSeconds
                = activePhaseLocalizedType.Reflect.DelayToCentralFixture[1];
            CentralFixtureSecondPortLocationDelayInSeconds
                = activePhaseLocalizedType.Reflect.DelayToCentralFixture[2];

            // TypeFDot5 uses only the first two central-fixture delays, so slots 3 and 4 are read
            // only for the 10-term and 12-term types; under TypeFDot5 the third and fourth delay
            // properties keep whatever they held before.
            if (ExtractionType != PhaseLocalizedNtwkExtractionType.TypeFDot5)
            {
                CentralFixtureThirdPortLocationDelayInSeconds
                    = activePhaseLocalizedType.Reflect.DelayToCentralFixture[3];
                CentralFixtureFourthPortLocationDelayInSeconds
                    = activePhaseLocalizedType.Reflect.DelayToCentralFixture[4];
            }

            ReflectStandard
                = activePhaseLocalizedType.Reflect.ReflectStandard;
            ReflectConfigurationType
                = activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelection;
            // Loss and reference frequency come from each reflect's LossModel: the first reflect
            // through the interface, the second through Reflect2Params.
            ReflectLoss = ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).LossModel.LineLoss;
            Reflect2Loss = activePhaseLocalizedType.Reflect.Reflect2Params.LossModel.LineLoss;
            ReflectRefFreq = ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).LossModel.RefFrequency;
            Reflect2RefFreq = activePhaseLocalizedType.Reflect.Reflect2Params.LossModel.RefFrequency;

            // The S1P paths are written straight into the text boxes rather than through a
            // property, so the text boxes are where UpdateMTReflectStandardInfo later reads them
            // from.
            ReflectS1PLocationTextBox.Text =
                    activePhaseLocalizedType.Reflect.ReflectSelectionSettings.S1PFilePath;
            Reflect2S1PLocationTextBox.Text =
                activePhaseLocalizedType.Reflect.Reflect2SelectionSettings.S1PFilePath;
        }
        /// <summary>
        /// Mirror of UpdateReflectStandardInfo that writes the dialog's reflect values back into
        /// the active middle-tier object. It uses the same interface cast for the first reflect and
        /// the same TypeFDot5 guard on delay slots 3 and 4. It runs inside UpdateMT, so any change
        /// events it raises reach handlers while updatingMT is true.
        /// </summary>
        private void UpdateMTReflectStandardInfo()
        {
            ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).Magnitude = ReflectMagnitude;
            activePhaseLocalizedType.Reflect.Reflect2Params.Magnitude = Reflect2Magnitude;

            ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).Length = ReflectOffsetLengthInMeter;
            activePhaseLocalizedType.Reflect.Reflect2Params.Length = Reflect2OffsetLengthInMeter;
            activePhaseLocalizedType.Reflect.ReflectCtrlType = ReflectControlType;

            activePhaseLocalizedType.Reflect.ReflectPortToUse = TypeDReflectPortToUse;
            // Delays go back into the same 1-based slots they were read from, so the two methods
            // stay symmetric.
            activePhaseLocalizedType.Reflect.DelayToCentralFixture[1] = CentralFixtureFirstPortLocationDelayInSeconds;
            activePhaseLocalizedType.Reflect.DelayToCentralFixture[2] = CentralFixtureSecondPortLocationDelayInSeconds;

            // Under TypeFDot5 the third and fourth slots in the middle tier are left untouched,
            // whatever the dialog holds for them.
            if (ExtractionType != PhaseLocalizedNtwkExtractionType.TypeFDot5)
            {
                activePhaseLocalizedType.Reflect.DelayToCentralFixture[3] = CentralFixtureThirdPortLocationDelayInSeconds;
                activePhaseLocalizedType.Reflect.DelayToCentralFixture[4] = CentralFixtureFourthPortLocationDelayInSeconds;
            }

            activePhaseLocalizedType.Reflect.ReflectStandard
                = ReflectStandard;
            activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelection
                = ReflectConfigurationType;
            // The S1P file paths are taken verbatim from the text boxes, with no trimming or
            // validation at this step.
            activePhaseLocalizedType.Reflect.ReflectSelectionSettings.S1PFilePath
                = ReflectS1PLocationTextBox.Text;
            activePhaseLocalizedType.Reflect.Reflect2SelectionSettings.S1PFilePath
                = Reflect2S1PLocationTextBox.Text;
            ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).LossModel.LineLoss = ReflectLoss;
            activePhaseLocalizedType.Reflect.Reflect2Params.LossModel.LineLoss = Reflect2Loss;
            ((IPhaseLocalizedStandard)activePhaseLocalizedType.Reflect).LossModel.RefFrequency = ReflectRefFreq;
            activePhaseLocalizedType.Reflect.Reflect2Params.LossModel.RefFrequency = Reflect2RefFreq;
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// Sets the text of a file-location box; UpdateFilePaths uses it once for each of the four
        /// boxes.
        /// </summary>
        private void UpdateFileTextBox(TextBox txtBox, string value)
        {
            txtBox.Text = value;
        }
        /// <summary>
        /// Returns how many SnP file paths the current extraction needs: 4 for PhaseLocalized10Term
        /// and 2 for every other type. For example, TypeFDot5 or PhaseLocalized12Term gives 2.
        /// </summary>
        private int GetFilePathsNeeded()
        {
            int filePaths = 2;
            if (extractionType == PhaseLocalizedNtwkExtractionType.PhaseLocalized10Term)
            {
                filePaths = 4;
            }
            return filePaths;
        }
        /// <summary>
        /// Rebuilds issueFileWarning so it holds exactly GetFilePathsNeeded() entries, all equal to
        /// val. For example, with PhaseLocalized10Term and val true the list becomes four true
        /// values.
        /// </summary>
        private void SetPortFileNameWarnings(bool val)
        {
            // An existing list is cleared and reused rather than replaced, so any code holding a
            // reference to it sees the new contents.
            if (issueFileWarning != null)
            {
                issueFileWarning.Clear();
            }
            else
            {
                issueFileWarning = new List<bool>();
            }

            // The count is re-evaluated on each pass, but nothing in the loop changes the
            // extraction type, so the bound stays fixed.
            for (int i = 0; i < GetFilePathsNeeded(); i++)
            {
                issueFileWarning.Add(val);
            }
        }
        /// <summary>
        /// Refreshes the four file-location text boxes from the middle tier's SnPFilePaths. First
        /// it resets the warnings and the save-panel text, then resets the local path list to four
        /// placeholders, then copies the middle-tier paths over them.
        /// </summary>
        private void UpdateFilePaths()
        {
            try
            {
                // Every required file starts out flagged for a file-name warning each time the
                // paths are refreshed.
                SetPortFileNameWarnings(true);
                UpdateSavePanelString();
                // This must run before the copy below, because it resets snpFilePathsLocation to
                // exactly four single-space entries that the indexed writes rely on.
                CheckAndInitializeFilePaths();
                
                #region Update file names if needed
                // When SnPFilePaths is null, the boxes keep their current text while the local
                // list holds only placeholders. When it has fewer than four entries, the remaining
                // boxes show the single-space placeholder.
                if (activePhaseLocalizedType.SnPFilePaths != null)
                {
                    for (int i = 0; i < activePhaseLocalizedType.SnPFilePaths.Count; i++)
                    {
                        snpFilePathsLocation[i] = activePhaseLocalizedType.SnPFilePaths[i];
                    }

                    // All four boxes are always written, even when the extraction needs only two
                    // paths; the unused boxes get whatever is in slots 2 and 3.
                    UpdateFileTextBox(File1LocationTextBox, snpFilePathsLocation[0]);
                    UpdateFileTextBox(File2LocationTextBox, snpFilePathsLocation[1]);
                    UpdateFileTextBox(File3LocationTextBox, snpFilePathsLocation[2]);
                    UpdateFileTextBox(File4LocationTextBox, snpFilePathsLocation[3]);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is only logged, including an index error when SnPFilePaths has more
                // than four entries, so the remaining boxes may be left unrefreshed.
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateFilePaths of NetworkExtractionPhaseLocalized.", ex);
            }
        }
        /// <summary>
        /// Makes snpFilePathsLocation hold exactly four single-space entries, discarding any paths
        /// it held before. This differs from InitializeFilePaths, which leaves an existing list
        /// alone.
        /// </summary>
        private void CheckAndInitializeFilePaths()
        {
            try
            {
                #region re/declare list for SnpFilePaths
                if (snpFilePathsLocation == null)
                {
                    snpFilePathsLocation = new List<string>();
                }
                else
                {
                    snpFilePathsLocation.Clear();
                }

                // Four slots are always created, the most any extraction type needs, so
                // index-based access to slots 0 through 3 is valid afterwards.
                for (int i = 0; i < 4; i++)
                {
                    snpFilePathsLocation.Add(" ");
                }
                #endregion
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caugth in CheckAndInitializedFilePaths of phase localized.", ex);
            }
        }
        /// <summary>
        /// Creates snpFilePathsLocation with four single-space entries only when it is null. An
        /// existing list, and the paths in it, is kept unchanged so UpdateMTFilePaths can push it.
        /// </summary>
        private void InitializeFilePaths()
        {
            try
            {
                #region declare if null, for SnpFilePaths
                // Unlike CheckAndInitializeFilePaths, a non-null list is neither cleared nor
                // resized here.
                if (snpFilePathsLocation == null)
                {
                    snpFilePathsLocation = new List<string>();

                    for (int i = 0; i < 4; i++)
                    {
                        snpFilePathsLocation.Add(" ");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caugth in InitializedFilePaths of phase localized.", ex);
            }
        }
        /// <summary>
        /// Updates the local variables of this class.
        /// We need to call this method before we show the dlg
        /// the first time.
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            // Every step reads activePhaseLocalizedType, so that object must already be chosen;
            // SubscribeEvents does this through SetActivePhaseLocalizedType before calling here.
            // If any step throws, the later steps are skipped and the exception is logged.
            try
            {
                Trace.WriteLine("Inside UpdateBaseLocalVariables of PhaseLocalized.");
                // File paths are refreshed first, and this also resets issueFileWarning and the
                // local path list before the rest of the dialog state is rebuilt.
                UpdateFilePaths();
                PreliminaryInitialization();
                CheckIfCanEnablePerfom();
                updateTitle();
                updateInstruction();
                UpdateQuickExtractLabel();
                SetVisibleItems();
                UpdateInnerRefImpedance();
                // Scalar settings are copied straight from the middle-tier object into the
                // matching dialog properties.
                EstimatedDelayInSeconds = activePhaseLocalizedType.EstimatedFixtureDelay;
                EstimatedDelay2InSeconds = activePhaseLocalizedType.EstimatedFixtureDelaySide2;
                IsZeroMatchTerms = activePhaseLocalizedType.ZeroMatchTerms;
                IsZeroCouplingTerms = activePhaseLocalizedType.ZeroCouplingTerms;
                UpdateStandardInfo();
                UpdateDominantPathOrPortPair();
                UseQuickExtract = activePhaseLocalizedType.QuickExtract;
                Trace.WriteLine("Completed UpdateBaseLocalVariables of PhaseLocalized.");
                UpdateMixedModeRelatedItems();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionGeneralizedBDlg.", ex);
            }
        }
        #endregion
        #region Middle Tier Methods
        /// <summary>
        /// Pushes the local path list back into the middle tier's SnPFilePaths, changing only the
        /// existing entries and never the size of that list.
        /// </summary>
        private void UpdateMTFilePaths()
        {
            // Guarantees the list exists with at least four entries, while keeping any paths
            // already stored in it.
            InitializeFilePaths();

            #region Update file names if needed
            if (activePhaseLocalizedType.SnPFilePaths != null)
            {
                string tmp = string.Empty;

                // The loop bound comes from the middle-tier list, so more than four entries there
                // would index past the local list; the exception would surface in UpdateMT's
                // catch.
                for (int i = 0; i < activePhaseLocalizedType.SnPFilePaths.Count; i++)
                {
                    tmp = snpFilePathsLocation[i];

                    // Blank and whitespace-only entries are normalized to an empty string. For
                    // example, the single-space placeholder " " is stored in the middle tier as
                    // "".
                    if (tmp == string.Empty || tmp == null
                        || string.IsNullOrEmpty(tmp) || string.IsNullOrWhiteSpace(tmp))
                    {
                        tmp = string.Empty;
                    }

                    // string.Copy gives the middle tier its own string instance rather than the
                    // one held in the local list.
                    activePhaseLocalizedType.SnPFilePaths[i] = string.Copy(tmp);
                }
            }
            #endregion
        }
        /// <summary>
        /// Pushes all dialog values into the middle tier, as is done before an extraction and when
        /// the dialog closes.
        /// </summary>
        private void UpdateMT()
        {
            try
            {
                // While this flag is true, the change-event handlers ignore events, so the writes
                // below do not cause the dialog to reload from the middle tier halfway through the
                // push.
                updatingMT = true;
                UpdateMTInnerRefImpedance();
                activePhaseLocalizedType.EstimatedFixtureDelay = EstimatedDelayInSeconds;
                activePhaseLocalizedType.EstimatedFixtureDelaySide2 = EstimatedDelay2InSeconds;
                activePhaseLocalizedType.ZeroMatchTerms = IsZeroMatchTerms;
                activePhaseLocalizedType.ZeroCouplingTerms = IsZeroCouplingTerms;
                UpdateMTStandardInfo();
                UpdateMTDominantPathOrPortPair();
                // File paths are pushed after the standards and the dominant path or port pair,
                // and before the mixed-mode settings and the QuickExtract flag.
                UpdateMTFilePaths();
                UpdateMTMixedMode();
                activePhaseLocalizedType.QuickExtract = UseQuickExtract;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateMT of NetworkExtractionPhaseLocalized.", ex);
            }
            finally
            {
                // Reset in finally so that a failed push, which is only logged, cannot leave the
                // change events muted for good.
                updatingMT = false;
            }
        }
        #endregion
        #region General Methods
        /// <summary>
        /// Maps the dialog's ExtractionType to one of the three middle-tier extraction objects, and
        /// every other method then works through activePhaseLocalizedType.
        /// </summary>
        private void SetActivePhaseLocalizedType()
        {
            try
            {
                #region Select Active Phase Localized Type according to the drop down menu option
                // TypeFDot5 selects PhaseLocalizedTypeD, PhaseLocalized10Term selects
                // PhaseLocalizedTypeF, and PhaseLocalized12Term selects PhaseLocalizedTypeG.
                switch (ExtractionType)
                {
                    case PhaseLocalizedNtwkExtractionType.TypeFDot5:
                        activePhaseLocalizedType = PhaseLocalizedTypeD;
                        break;
                    case PhaseLocalizedNtwkExtractionType.PhaseLocalized10Term:
                        activePhaseLocalizedType = PhaseLocalizedTypeF;
                        break;
                    case PhaseLocalizedNtwkExtractionType.PhaseLocalized12Term:
                    // Any value not listed above also falls back to PhaseLocalizedTypeG, so
                    // activePhaseLocalizedType is always assigned when the switch runs.
                    default:
                        activePhaseLocalizedType = PhaseLocalizedTypeG;
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in SetActivePhaseLocalizedType of phase localized.", ex);
            }
        }
        /// <summary>
        /// Attaches or detaches the dialog's handlers on the active extraction object. Subscribing
        /// also resets the status bar and panels and loads all dialog state from the middle tier.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            try
            {
                Trace.WriteLine("PhaseLocalized Subscribe events clicked.");
                // The application and calibrator are re-read from the active channel on every
                // call, including when unsubscribing, so they follow whichever channel is active
                // now.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                // The active object is chosen again here, so unsubscribing detaches from whatever
                // ExtractionType selects at that moment. It removes the handlers attached earlier
                // only if ExtractionType has not changed since then.
                SetActivePhaseLocalizedType();

                // On subscribe, the dialog starts on the extract panel with the save panel hidden
                // and the status text blank.
                if (subscribe)
                {
                    ELWrapper.WriteInfoToEventLog("inside subscribe of NetworkExtractionDLG");
                    Trace.WriteLine("inside subscribe of NetworkExtractionDLG");
                    toolStripStatusLabel.Text = " ";
                    extractPanel.Visible = true;
                    savePanel.Visible = false;
                    activePhaseLocalizedType.ChangeParamStatusEvent += new EventHandler(activePhaseLocalizedType_ChangeParamStatusEvent);
                    // One handler serves both reflect selection settings, so a change to either
                    // reflect reloads all reflect values through UpdateReflectStandardInfo.
                    activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelectionChangeEvent += new EventHandler(activePhaseLocalizedType_ReflectSelectionChangeEvent);
                    activePhaseLocalizedType.Reflect.Reflect2SelectionSettings.ReflectSelectionChangeEvent += new EventHandler(activePhaseLocalizedType_ReflectSelectionChangeEvent);
                    activePhaseLocalizedType.MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>(activePhaseLocalizedType_MeasurementStatusEvent);
                    // The thru selection change and the s2p file-location change both go to the
                    // same thru handler.
                    activePhaseLocalizedType.Thru.LineSelectionSettings.LineThruSelectionChangeEvent += new EventHandler(activePhaseLocalizedType_ThruSelectionChangeEvent);
                    activePhaseLocalizedType.Thru.LineSelectionSettings.s2pFileLocationChangeEvent += new EventHandler(activePhaseLocalizedType_ThruSelectionChangeEvent);
                    // This runs after the handlers are attached, so the dialog is filled from the
                    // middle tier at the point it starts listening for changes.
                    UpdateBaseLocalVariables();
                }
                else
                {
                    // Removal builds new delegates, which match the earlier ones because delegate
                    // equality compares the target and the method.
                    activePhaseLocalizedType.ChangeParamStatusEvent -= new EventHandler(activePhaseLocalizedType_ChangeParamStatusEvent);
                    activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelectionChangeEvent -= new EventHandler(activePhaseLocalizedType_ReflectSelectionChangeEvent);
                    activePhaseLocalizedType.Reflect.Reflect2SelectionSettings.ReflectSelectionChangeEvent -= new EventHandler(activePhaseLocalizedType_ReflectSelectionChangeEvent);
                    activePhaseLocalizedType.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>(activePhaseLocalizedType_MeasurementStatusEvent);
                    activePhaseLocalizedType.Thru.LineSelectionSettings.LineThruSelectionChangeEvent -= new EventHandler(activePhaseLocalizedType_ThruSelectionChangeEvent);
                    activePhaseLocalizedType.Thru.LineSelectionSettings.s2pFileLocationChangeEvent -= new EventHandler(activePhaseLocalizedType_ThruSelectionChangeEvent);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in SubscribeEvents of NetworkExtractionPhaseLocalized.", ex);
            }
        }
        #endregion
        #region Local Event Handler Methods
        /// <summary>
        /// Reloads the whole dialog when the middle tier reports a parameter change that the dialog
        /// did not cause itself.
        /// </summary>
        private void activePhaseLocalizedType_ChangeParamStatusEvent(object sender, EventArgs e)
        {
            if (!updatingMT)                                        // Ignore if the Middle Tier is updating this front
            {
                // The event may be raised off the UI thread; Invoke runs the reload on the
                // control's thread and waits for it to finish.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(UpdateBaseLocalVariables));
                }
                else
                {
                    UpdateBaseLocalVariables();
                }
            }
        }
        /// <summary>
        /// Reloads only the reflect-standard values, for a selection change on either reflect,
        /// using the same thread marshalling as the parameter-change handler.
        /// </summary>
        private void activePhaseLocalizedType_ReflectSelectionChangeEvent(object sender, EventArgs e)
        {
            if (!updatingMT)                                        // Ignore if the Middle Tier is updating this front
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(UpdateReflectStandardInfo));
                }
                else
                {
                    UpdateReflectStandardInfo();
                }
            }
        }
        /// <summary>
        /// Reloads only the thru-standard values when the thru selection or its s2p file location
        /// changes.
        /// </summary>
        private void activePhaseLocalizedType_ThruSelectionChangeEvent(object sender, EventArgs e)
        {
            if (!updatingMT)                                        // Ignore if the Middle Tier is updating this front
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(UpdateThruStandardInfo));
                }
                else
                {
                    UpdateThruStandardInfo();
                }
            }
        }
        /// <summary>
        /// Wraps the calibrator field; SubscribeEvents sets it from the active channel, and
        /// HandlePerform uses it to run the extraction.
        /// </summary>
        private IRFCalibrator MTcalibrator
        {
            get
            {
                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        }
        #endregion
        #region Element Methods
        /// <summary>
        /// Closing through this button first pushes the dialog's values into the middle tier, so
        /// edits are kept even when no extraction was run.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // UpdateMT swallows its own exceptions, so the dialog still closes if the push fails.
            UpdateMT();
            Close();
        }
        /// <summary>
        /// Turns ErrMsg, the last extraction status, into status-bar colour and text, and for most
        /// failures shows an error box. On success it may close the dialog or hand off to Quick
        /// Extract. Afterwards the dialog is always re-enabled and repainted.
        /// </summary>
        private void UpdateStatusLabel()
        {
            try
            {
                // Statuses not listed here fall through to default and leave the status label as
                // it was.
                switch (ErrMsg)
                {
                    // This failure both updates the status bar and shows a modal box describing
                    // the sweep rule: no CW or log sweep, and segment step sizes within 3% of the
                    // mean.
                    case NtwkExtractionStatus.QuasiUniformSweepRequired:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Quasi-uniform sweep required.";
                        MessageBox.Show(this, "Quasi-uniform frequency sweep is required for this type of extraction. No CW or log sweep and segmented sweep step sizes should not deviate more than 3% from the mean. ", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.MeasurementInProgress:
                        toolStripStatusLabel.ForeColor = Color.Blue;
                        toolStripStatusLabel.Text = "Please Wait, Measurement in Progress...";
                        break;
                    case NtwkExtractionStatus.ExceptionInExtraction:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system is in a badState.";
                        break;
                    // All four success-with-save statuses share one block, and the text is chosen
                    // afterwards by which status it is.
                    case NtwkExtractionStatus.ExtractionSuccessfullNoFileNameGiven:
                    case NtwkExtractionStatus.ExtractionSuccessfullOneOrMoreFileNameGiven2:
                    case NtwkExtractionStatus.ExtractionSuccessfullLowPerformanceWarning:
                    case NtwkExtractionStatus.ExtractionSuccessfullLargePhaseDifferenceWarning:
                        {
                            toolStripStatusLabel.ForeColor = Color.Green;
                            toolStripStatusLabel.Text = "Save File In Progress.";
                            string msg = "Network Extraction Completed. File(s) saved successfully.";
                            string msgTitle = "Success";
                            string displayMessage = "Network Extraction Completed.";

                            // The three checks below are exclusive; each replaces the message, and
                            // with ExtractionSuccessfullNoFileNameGiven the default success text
                            // stays.
                            if (ErrMsg == NtwkExtractionStatus.ExtractionSuccessfullLowPerformanceWarning)
                            {
                                // The text gives limits on fixture length. For example, a 0.01 GHz
                                // frequency step gives 0.3/0.01 = 30, so the fixture should be
                                // under 30 ns, and a 10 GHz range gives 5.0/10 = 0.5, so it should
                                // be over 0.5 ns.
                                msg = "Network Extraction Completed and file(s) saved successfully." +
                                    Environment.NewLine +
                                    "Note that the fixture length entered or calculated is not optimal with respect to the frequency list and accuracy may be impaired." +
                                    Environment.NewLine +
                                    "Should have " +
                                    Environment.NewLine +
                                    "Total fixture length (ns) < 0.3/(Frequency STEP (GHz))" +
                                    Environment.NewLine +
                                    "Total fixture length (ns) > 5.0/(Frequency RANGE (GHz)) ";
                                msgTitle = "Warning";
                                displayMessage = "Network Extraction Completed, but with warning(s)";
                            }

                            if (ErrMsg == NtwkExtractionStatus.ExtractionSuccessfullLargePhaseDifferenceWarning)
                            {
                                msg = "Network Extraction Completed and file(s) saved successfully." +
                                    Environment.NewLine +
                                    "Note that the sub-results obtained with the two reflect standards deviated from each other by an unusual degree.  One may want to check the reflection definitions or the connections.";
                                msgTitle = "Warning";
                                displayMessage = "Network Extraction Completed, but with warning(s)";
                            }

                            if (ErrMsg == NtwkExtractionStatus.ExtractionSuccessfullOneOrMoreFileNameGiven2)
                            {
                                msg = "Network Extraction Completed and file(s) saved successfully." +
                                    Environment.NewLine +
                                    "Note that the fixture length entered or calculated is not optimal with respect to the frequency list and accuracy may be impaired." +
                                    Environment.NewLine +
                                    "Should have " +
                                    Environment.NewLine +
                                    "Total fixture length (ns) < 0.3/(Frequency STEP (GHz))" +
                                    Environment.NewLine +
                                    "Total fixture length (ns) > 5.0/(Frequency RANGE (GHz)) " +
                                    Environment.NewLine +
                                    "--------------------------------------------------------------------------------" +
                                    Environment.NewLine +
                                    "Note that the sub-results obtained with the two reflect standards deviated from each other by an unusual degree.  One may want to check the reflection definitions or the connections.";
                                msgTitle = "Warning";
                                displayMessage = "Network Extraction Completed, but with warning(s)";
                            }
                            // The box uses the Information icon in every success variant,
                            // including the ones titled Warning.
                            MessageBox.Show(this, msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            toolStripStatusLabel.Text = displayMessage;


                            // With Quick Extract on, the dialog stays open until the user decides
                            // whether to go on; without it, a successful save closes the dialog
                            // straight away.
                            if (UseQuickExtract)
                            {
                                // The user's Yes or No decides whether the Quick Extract dialog is
                                // shown.
                                DialogResult choice = HelperClassEmbedDeembed.CheckIfNetworkExistsAlready(Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding);

                                if (choice == DialogResult.Yes)
                                {
                                    // The Quick Extract dialog is shown modally from the shared
                                    // collection, and this dialog closes only after that one
                                    // returns.
                                    choice = DialogCollections["QuickExtractDlg"].ShowDialog();
                                    Close();
                                }
                                else
                                {
                                    // Declining turns Quick Extract off and keeps this dialog open
                                    // with an aborted message in the status bar.
                                    UseQuickExtract = false;
                                    toolStripStatusLabel.Text = "Quick Extract aborted.";
                                }
                            }
                            else
                            {
                                Close();
                            }

                            break;
                        }
                    // Plain success reports the save and closes the dialog without going through
                    // the Quick Extract path.
                    case NtwkExtractionStatus.ExtractSuccessfull:
                        toolStripStatusLabel.ForeColor = Color.Green;
                        toolStripStatusLabel.Text = "Save File Completed Successfully.";
                        MessageBox.Show(this, "File(s) saved successfully.", "Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                        break;
                    case NtwkExtractionStatus.HaveNotSavedYetAllFiles:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Not all file saved, missing file name.";
                        break;
                    case NtwkExtractionStatus.OneOfTheFilenamesIsEmpty:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                        break;
                    case NtwkExtractionStatus.FileIsInvalid:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "File is Invalid.";
                        MessageBox.Show(this, "File is Invalid.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.InvalidCalibrationType:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        MessageBox.Show(this, "Both .chx files must have the same cal type.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // The status text matches InvalidCalibrationType, but the box explains which
                    // cal the current extraction type needs.
                    case NtwkExtractionStatus.InvalidTypeSelected:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        // The 10-term and 12-term types need a full 4-port cal; TypeFDot5 accepts
                        // any full-term 2-, 3- or 4-port cal.
                        if (ExtractionType == PhaseLocalizedNtwkExtractionType.PhaseLocalized10Term
                            || ExtractionType == PhaseLocalizedNtwkExtractionType.PhaseLocalized12Term)
                        {
                            MessageBox.Show(this, "Wrong cal Type, the existing cal must be a full 4 port cal.", "Fail.",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, "Wrong cal Type, the existing cal must be a full-term cal (2 port, 3 port, or 4 port).", "Fail.",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case NtwkExtractionStatus.InvalidPortSelection:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid port selection.";
                        MessageBox.Show(this, "The port selection does not match the ports available in the cal.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.CalNeededForExtractionType:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
                        MessageBox.Show(this, "An active cal is needed for this extraction type. Ensure that an appropriate calibration exists and is active.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.ExtractingPulseP2PAndPulseProfileNotAllowed:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid pulse mode in file(s).";
                        MessageBox.Show(this, "Cal in file is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.ReflectStandardsBothMustBeSelectedForBothMeasurementStandard:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid reflect standard selection.";
                        MessageBox.Show(this, "Both reflect standard cannot be selected when Both measurement standard is selected.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.ReflectStandard2MustBeSelectedForBothMeasurementStandard:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid reflect port selection.";
                        MessageBox.Show(this, "Both reflect ports must be selected when Both measurement standard is selected.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.InvalidSP2ThruFileLocation:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid SP2 thru file path.";
                        MessageBox.Show(this, "The SP2 file path for the Thru is invalid.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.ReflectAsS1PInvalid:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid SP1 file path.";
                        MessageBox.Show(this, "One or more file paths for S1P is missing or is invalid.  Please ensure file is at path indicated.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.PleaseEnableOption21RequiredForExtractionOfNonResonant:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Option 21 is needed for this extraction type.";
                        MessageBox.Show(this, "Option 21 is needed for this extraction type.", "Fail.",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    // The file kind in the message depends on the type: s4p for the 12-term
                    // extraction and s2p for the others.
                    case NtwkExtractionStatus.NotEnoughSpaceToSaveFile:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "There is not enough space";

                        string msgToDisplay;
                        if (ExtractionType == PhaseLocalizedNtwkExtractionType.PhaseLocalized12Term)
                        {
                            msgToDisplay = "There is not enough space available on the disk to save s4p files. ";
                        }
                        else
                        {
                            msgToDisplay = "There is not enough space available on the disk to save s2p files ";
                        }

                        // The folder is built as DataPath followed by \PLOC. For example, a
                        // DataPath of C:\Data gives C:\Data\PLOC.
                        msgToDisplay = msgToDisplay +
                            "\r\nPlease free space in " + DataPath + "\\PLOC directory.";

                        MessageBox.Show(this, msgToDisplay, "Fail.", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }

                // This runs for every status, including those that already called Close, so the
                // dialog is re-enabled once the result has been handled.
                Enabled = true;
                Invalidate();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateStatusLabel of NetworkExtractionPhaseLocalized.", ex);
            }
        }
        /// <summary>
        /// Runs one extraction: it pushes the dialog's values into the middle tier, then asks the
        /// calibrator to extract for the current ExtractionType and returns the status that
        /// UpdateStatusLabel reports.
        /// </summary>
        private NtwkExtractionStatus HandlePerform()
        {
            #region Pre MT update section
            //Update middle with GUI controls
            UpdateMT();
            #endregion
            // UpdateMT logs and swallows any failure, so the extraction still runs even when the
            // push did not finish.
            return MTcalibrator.NtwkExtraction.PerformPhaseLocalizedExtraction(ExtractionType);
        }

        /// <summary>
        /// Returns true when any SnP path needed by the current extraction fails the middle tier's
        /// path check. Paths are read from snpFilePathsLocation, not from the text boxes.
        /// </summary>
        private bool CheckIfFileInvalidWarningNeeded()
        {
            bool result = false;

            // For a reflect-only half-side extraction, only the path for the reflect port in use
            // is checked.
            if (IsReflectOnlyHalfSideExtraction())
            {
                int index = 0;
                // Port2 checks slot 1, and any other port choice checks slot 0.
                if (TypeDReflectPortToUse == ReflectPortToUse.Port2)
                {
                    index = 1;
                }

                if (!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(snpFilePathsLocation[index]))
                {
                    result = true;
                }
            }
            else
            {
                // Otherwise the first GetFilePathsNeeded() slots are checked, that is two or four.
                // The loop does not stop early, and one invalid path is enough to make the result
                // true.
                for (int i = 0; i < GetFilePathsNeeded(); i++)
                {
                    if (!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(snpFilePathsLocation[i]))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        #endregion 
        #endregion
    }
}
