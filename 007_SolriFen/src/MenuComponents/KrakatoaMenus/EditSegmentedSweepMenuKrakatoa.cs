/*
 * Drives a side menu that edits the active channel's segmented sweep, in frequency-based or
 * index-based form as chosen by SegSweepType. When the menu subscribes, it passes that mode to the
 * shared segment setup table and shows the table. It then refreshes its toggles from the sweep
 * model and listens for model change events, so the toggles follow changes made elsewhere. Click
 * handlers write toggle states back to the model, add or clear segments, save or recall the table
 * through file dialogs, and delete the table's selected row. SegSweepType must be set before
 * subscribing, because it picks the table mode, the title and the branch taken in every handler.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.KrakatoaTables;

namespace SolriFen.MenuComponents.KrakatoaMenus {
	public partial class EditSegmentedSweepMenuKrakatoa : BaseMenuControl {

        public EditSegmentedSweepMenuKrakatoa()
		{
			InitializeComponent();
            
            // This runs after InitializeComponent so it replaces the designer's single-line "Clear
            // All Seg." label with a two-line one; if the order were swapped, the designer value
            // would overwrite it.
            clearAllSegFunc.ParamLabel = "Clear All" + Environment.NewLine + "Segments";
		}

        /// <summary>
        /// These properties go through Channels.ActiveChannel on every access instead of caching a
        /// reference, so each read reaches the sweep of whichever channel is active at that moment.
        /// </summary>
        private ILinearSegmentedSweep LinearSegmentSweep { get { return Channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep; } }
        private IFreqBasedSegmentedSweep FreqBaseSegSweep
        { get { return LinearSegmentSweep.FreqBased; } }

        private IIndexBasedSegmentedSweep IndexBaseSegSweep
        { get { return LinearSegmentSweep.IndexBased; } }

        /// <summary>
		/// Updates the local variables for this menu item.
		/// </summary>
		protected override void updateLocalVariables()
		{
			// The base update runs first, then the three on/off toggles are synced from the model
			// before the mode-specific layout is chosen.
			base.updateLocalVariables();
            
            updateDisplayIFBWStatus();
            updateDisplayPowerStatus();
            updateDisplayAveragingStatus();

            // Any mode other than FreqBased falls into the index-based branch. The visibility set
            // here also matters to SubscribeEvents, which reads displayTypeTO.Visible to decide
            // whether to attach the display-mode handler, so this must run before that check.
            if (segSweepType == MTEnum.SegSweepType.FreqBased)
            {
                Title = "Freq Base Setup";
                displayTypeTO.Visible = true;
                displayTypeTOSeparator.Visible = true;
                displayTypeGroupSeparator.Visible = true;
                // The graph-mode toggle is synced only in frequency-based mode, because the
                // index-based branch hides it.
                updateDisplayType();
            }
            else // it is index based
            {
                Title = "Index Base Setup";
                displayTypeTO.Visible = false;
                displayTypeTOSeparator.Visible = false;
                displayTypeGroupSeparator.Visible = false;
            }
		}

        /// <summary>
        /// The model's true maps to Selection2 and false to Selection1, matching the designer's
        /// ToggleSel1 "OFF" and ToggleSel2 "ON"; the power and averaging methods below use the same
        /// mapping.
        /// </summary>
        private void updateDisplayIFBWStatus() {
            if (LinearSegmentSweep.DisplayIFBWSelection) {
                displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else {
                displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateDisplayPowerStatus() {

            if (LinearSegmentSweep.DisplayPowerSelection) {
                displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else {
                displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateDisplayAveragingStatus()
        {
            if (LinearSegmentSweep.DisplayAveragingSelection)
            {
                displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateDisplayType()
        {
            // The mapping here runs the other way from the on/off toggles: frequency-based display
            // mode is Selection1 ("Freq Base"), and anything else is Selection2 ("Index Base").
            if (FreqBaseSegSweep.IsFrequencyBasedDisplayMode)
            {
                displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Shows or hides the IFBW, power and averaging toggles together with their separators and
        /// group separator. The display-time toggle is not touched.
        /// </summary>
        private void EnableDisplayOptions(bool bEnable)
        {
            displaySegIFBWTO.Visible = bEnable;
            displaySegIFBWTOSeparator.Visible = bEnable;
            displaySegPowerTO.Visible = bEnable;
            displaySegPowerTOSeparator.Visible = bEnable;
            displayAveragingTO.Visible = bEnable;
            displayAveragingTOSeparator.Visible = bEnable;
            displayOptionGroupSeparator.Visible = bEnable;
            // On disable, all three model selections are also forced to false. This way the hidden
            // options cannot stay on, and because the change handlers are attached before this is
            // called from SubscribeEvents, the toggles get refreshed as well.
            if(!bEnable)
            {
                LinearSegmentSweep.DisplayIFBWSelection = false;
                LinearSegmentSweep.DisplayPowerSelection = false;
                LinearSegmentSweep.DisplayAveragingSelection = false;
            }
        }
        /// <summary>
        /// Subscribes or unsubscribes to events.
        /// </summary>
        /// <param name="subscribe">True - subscribe, false - unsubscribe.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Order matters in the subscribe branch: the mode goes to the table before ChangeTable
            // so the table opens in the right form. The toggles are refreshed before the model
            // events are attached.
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                ((SegmentedSweepSetupTableKrakatoa)TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTableKrakatoa"]).SegSweepType = this.SegSweepType;
                TableDialogController.ChangeTable("SegmentedSweepSetupTableKrakatoa");
                TableDialogController.TableVisible = true;


                updateLocalVariables();

                LinearSegmentSweep.DisplayIFBWSelectionChangeEvent += LinearSegmentSweep_DisplayIFBWSelectionChangeEvent;
                LinearSegmentSweep.DisplayPowerSelectionChangeEvent += LinearSegmentSweep_DisplayPowerSelectionChangeEvent;
                LinearSegmentSweep.DisplayAveragionSelectionChangeEvent += LinearSegmentSweep_DisplayAveragionSelectionChangeEvent;

                // Visibility was just set by updateLocalVariables, so the display-mode handler is
                // attached only in frequency-based mode. The unsubscribe branch detaches it using
                // the same visibility check.
                if (displayTypeTO.Visible == true)
                {
                    FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent += FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent;
                }

                // For PNA, the display options are hidden and cleared only when expanded segmented
                // sweep is not supported. For FieldFox, only the power toggle is hidden and the
                // power selection cleared. Any other value of ValleNor leaves every option as set
                // above.
                if (SystemControl.ValleNor == MTEnum.ValleNor.PNA)
                {
                    if (!SystemControl.IsExpandedSegSweepSupported)
                        // if the capability of Expanded Seg Sweep is not 
                        // implemented in the VNA, turn all the check boxes off
                        EnableDisplayOptions(false);
                }
                else if (SystemControl.ValleNor == MTEnum.ValleNor.FieldFox)
                {
                    displaySegPowerTO.Visible = false;
                    displaySegPowerTOSeparator.Visible = false;
                   
                    LinearSegmentSweep.DisplayPowerSelection = false;
                }
            }
            else
            {
                // The setup table is hidden only when the table control is showing and its active
                // table is this menu's. ChangeTableVisible(false) is then called in every case.
                if (TableDialogController.TableControl.Visible)
                {
                    if (TableDialogController.ActiveTableName.CompareTo("SegmentedSweepSetupTableKrakatoa") == 0)
                        TableDialogController.TableVisible = false;
                }
                TableDialogController.ChangeTableVisible(false);

                LinearSegmentSweep.DisplayIFBWSelectionChangeEvent -= LinearSegmentSweep_DisplayIFBWSelectionChangeEvent;
                LinearSegmentSweep.DisplayPowerSelectionChangeEvent -= LinearSegmentSweep_DisplayPowerSelectionChangeEvent;
                LinearSegmentSweep.DisplayAveragionSelectionChangeEvent -= LinearSegmentSweep_DisplayAveragionSelectionChangeEvent;

                if (displayTypeTO.Visible == true)
                {
                    FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent -= FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent;
                }
            }
        }
        
        /// <summary>
        /// Each model-change handler ignores the event arguments and re-reads the current value
        /// from the model through the matching update method.
        /// </summary>
        void FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateDisplayType();
        }

        void LinearSegmentSweep_DisplayAveragionSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateDisplayAveragingStatus();
        }

        void LinearSegmentSweep_DisplayPowerSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateDisplayPowerStatus();
        }

        void LinearSegmentSweep_DisplayIFBWSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e) {
            updateDisplayIFBWStatus();
        }

        /// <summary>
        /// Reads the sender's ToggleValue at click time and writes the matching display mode to the
        /// frequency-based sweep. A failure is logged rather than shown, and SendCommit is set in
        /// finally whether or not the write succeeded.
        /// </summary>
        private void displayTypeTO_Click(object sender, System.EventArgs e)
        {
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                // For "Freq Base" it is frequency based display mode.
                if (selection == GUIEnum.ToggleSel.Selection1) 
                {
                    FreqBaseSegSweep.IsFrequencyBasedDisplayMode = true; 
                }
                else	// For "Index Base" it is not frequency based display mode.
                {
                    FreqBaseSegSweep.IsFrequencyBasedDisplayMode = false; 
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void displaySegIFBWTO_Click(object sender, EventArgs e) {

            // Selection1 writes false, and any other selection writes true; the power and
            // averaging handlers below follow the same pattern with the same logging and finally
            // step.
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            try {
                if (selection == GUIEnum.ToggleSel.Selection1) // "OFF"
                    LinearSegmentSweep.DisplayIFBWSelection = false;
                else												// "ON"
                    LinearSegmentSweep.DisplayIFBWSelection = true;
            }
            catch (Exception ex) {
                WriteErrorToEventLog(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        private void displaySegPowerTO_Click(object sender, System.EventArgs e) {
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            try {

                if (selection == GUIEnum.ToggleSel.Selection1) 	// "OFF"
                    LinearSegmentSweep.DisplayPowerSelection = false;
                else												// "ON"
                    LinearSegmentSweep.DisplayPowerSelection = true;
            }
            catch (Exception ex) {
                WriteErrorToEventLog(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        private void displayAveragingTO_Click(object sender, System.EventArgs e)
        {
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (selection == GUIEnum.ToggleSel.Selection1) 	// "OFF"
                    LinearSegmentSweep.DisplayAveragingSelection = false;
                else												// "ON"
                    LinearSegmentSweep.DisplayAveragingSelection = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Builds the save folder by appending a "\Data" subfolder to the system's default data
        /// path. It is recomputed on each access.
        /// </summary>
        private string DataPath { get { return this.SystemControl.SystemPath.DefaultData + "\\Data"; } }

        /// <summary>
        /// A discrete frequency-based or index-based setup triggers a warning. OK continues with
        /// the save, while Cancel skips everything below, including the SendCommit in finally. If
        /// SegSweepType is neither mode, no warning appears and the dialog still opens, but nothing
        /// is saved.
        /// </summary>
        private void saveTableFunc_Click(object sender, EventArgs e)
        {            
            bool bNotStdSetup = false;
            bool bSaveSetup = true;
            
            if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {
                if (FreqBaseSegSweep.IsDiscrete)
                {
                    bNotStdSetup = true;
                }
            }
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                if (IndexBaseSegSweep.IsDiscrete)
                {
                    bNotStdSetup = true;
                }
            }
            if (bNotStdSetup == true)
            {
                DialogResult result = MessageBox.Show("The current segmented sweep setup is non-standard.  Saving a non-standard segmented sweep setup will not save the entire segmented sweep setup. If setup is saved, recalling it will not recall the entire segmented sweep setup.",
                "Saving a non-standard Segmented Sweep setup.", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    bSaveSetup = true;
                }
                else
                {
                    bSaveSetup = false;
                }
            }

            if (bSaveSetup == true)
            {
                // The folder is created if missing so the dialog can open in it. The settings
                // below replace the designer's defaults for file name and initial directory on
                // every save.
                if (!System.IO.Directory.Exists(DataPath)) {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                saveFileDialog1.Title = "Save Segmented Sweep Table";
                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "SegmentSweep.sgs";
                saveFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;

                try
                {
                    // The on-screen keyboard is shown before the modal dialog so a file name can
                    // be typed. The finally block closes it even if the dialog or the save throws.
                    DisplayOnScreenKeyboard();
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                        {
                            FreqBaseSegSweep.SaveSegmentTable(saveFileDialog1.FileName);
                        }
                        else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                        {
                            IndexBaseSegSweep.SaveSegmentTable(saveFileDialog1.FileName);
                        }
                    }
                }
                catch (System.IO.IOException ex)
                {
                    MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (VNAArgumentException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    CloseOnScreenKeyboard();
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// The recall dialog gets no initial directory here, keeps its previous folder through
        /// RestoreDirectory, and also offers an "All Files" filter. Cancelling the dialog still
        /// sets SendCommit in finally.
        /// </summary>
        private void recallTableFunc_Click(object sender, EventArgs e)
        {            
            openFileDialog1.Title = "Recall Segmented Sweep Table";
            openFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs" +
                "|All Files|*.*";
            openFileDialog1.FilterIndex = 1;

            try
            {
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    {
                        FreqBaseSegSweep.RecallSegmentTable(openFileDialog1.FileName);
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        IndexBaseSegSweep.RecallSegmentTable(openFileDialog1.FileName);
                    }
                }
            }
            catch (VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }



        /// <summary>
        /// A VNAArgumentException from the model is shown as "Add Not Allowed", other exceptions
        /// are logged, and SendCommit is always set.
        /// </summary>
        private void addSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                {                    
                    FreqBaseSegSweep.AddSegment();
                }
                else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                {                    
                    IndexBaseSegSweep.AddSegment();
                }
            }
            catch (VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Add Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Deletion goes through the setup table, not the sweep model, so it acts on the row
        /// selected in the table. Unlike the other handlers, it has no try/catch and does not set
        /// SendCommit.
        /// </summary>
        private void deleteSegFunc_Click(object sender, EventArgs e)
        {
            SegmentedSweepSetupTableKrakatoa segmentTable
                = (SegmentedSweepSetupTableKrakatoa)(TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTableKrakatoa"]);
            segmentTable.deleteRow();
        }

        /// <summary>
        /// Clears every segment of the sweep that matches the current mode. A VNAArgumentException
        /// is shown as "Clear All Not Allowed", other exceptions are logged, and SendCommit is
        /// always set.
        /// </summary>
        private void clearAllSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                {
                    FreqBaseSegSweep.ClearAllSegments();
                }
                else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                {
                    IndexBaseSegSweep.ClearAllSegments();
                }
            }
            catch (VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Clear All Not Allowed"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }


	}
}
