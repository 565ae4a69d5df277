/*
 * Menu for editing the segmented sweep of the active channel, in either frequency-based or
 * index-based form as chosen by SegSweepType. When the menu subscribes, it tells the shared
 * segmented sweep table which form to show, makes that table visible, copies the model's display
 * flags into the toggles and hooks the model's change events so the toggles keep following the
 * model. When it unsubscribes, it hides the table and unhooks those events. Toggle clicks write
 * flags back to the model; add, clear, save and recall go to the FreqBased or IndexBased interface
 * by SegSweepType, while delete goes through the table control. SegSweepType must be set before
 * SubscribeEvents(true), because that call reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.VectorStarTables;
using AC_MiddleTierPublic; 
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// One menu class serves both segmented sweep forms; only the title, the Graph Mode toggle and
    /// which sweep interface gets called differ between them.
    /// </summary>
    public class EditSegmentedSweepMenuVectorStar : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// Holds the enum's default value until the SegSweepType property is set; every
        /// type-specific branch in this class compares against it.
        /// </summary>
        private MTEnum.SegSweepType segSweepType;

        private SubRMenuItem addSegFunc; 
        private ToolStripSeparator addSegFunSeparator;
        private SubRMenuItem deleteSegFunc;
        private ToolStripSeparator deleteSegFuncSeparator;
        private SubRMenuItem clearAllSegFunc;
        private ToolStripSeparator clearAllSegFuncSeparator; 
        private GroupSeparator funcGroupSeparator;

        private ToggleRMenuItem displaySegIFBWTO;
        private ToolStripSeparator displaySegIFBWTOSeparator;
        private ToggleRMenuItem displaySegPowerTO;
        private ToolStripSeparator displaySegPowerTOSeparator;
        private ToggleRMenuItem displayAveragingTO;
        private ToolStripSeparator displayAveragingTOSeparator;
        private ToggleRMenuItem displayTimeTO;
        private ToolStripSeparator displayTimeTOSeparator;
        private GroupSeparator displayTypeGroupSeparator;
        private GroupSeparator displayOptionGroupSeparator; 

        private SubRMenuItem saveTableFunc;
        private ToolStripSeparator saveTableFuncSeparator;
        private SubRMenuItem recallTableFunc;
        private ToolStripSeparator recallTableFuncSeparator;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Shown only for the frequency-based form. Its Visible flag also tells SubscribeEvents
        /// whether to hook or unhook the display mode event.
        /// </summary>
        private ToggleRMenuItem displayTypeTO;
        private ToolStripSeparator displayTypeTOSeparator; 
        #region Constructor
        public EditSegmentedSweepMenuVectorStar()
        {
            InitializeComponent();
            // Replaces the single-line "Clear All Seg." label from InitializeComponent with a
            // two-line label, so it must run after InitializeComponent.
            clearAllSegFunc.ParamLabel = "Clear All" + Environment.NewLine + "Segments";
        }
        #endregion

        /// <summary>
        /// Read in SubscribeEvents and in every save, recall, add and clear handler. If it matches
        /// neither enum member, those handlers fall through their if/else-if chains and do nothing
        /// to the model.
        /// </summary>
        public MTEnum.SegSweepType SegSweepType
        {
            get { return segSweepType; }
            set { segSweepType = value; }
        }

        #region Private Properties

        /// <summary>
        /// Looked up through Channels.ActiveChannel on every access rather than cached, so each
        /// call works on the channel that is active at that moment.
        /// </summary>
        private ILinearSegmentedSweep LinearSegmentSweep
        {
            get
            {
                return Channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep ;
            }
        }

        /// <summary>
        /// Frequency-based view of the same linear segmented sweep. It is used only when
        /// SegSweepType is frequencyBaseSweep.
        /// </summary>
        private IFreqBasedSegmentedSweep FreqBaseSegSweep
        {
            get
            {
                return this.LinearSegmentSweep.FreqBased;
            }
        }

        /// <summary>
        /// Index-based view of the same linear segmented sweep. It is used only when SegSweepType
        /// is indexBaseSweep.
        /// </summary>
        private IIndexBasedSegmentedSweep IndexBaseSegSweep
        {
            get
            {
                return this.LinearSegmentSweep.IndexBased;
            }
        }

        #endregion Private Properties  

        #region base class overrides 
        /// <summary>
        /// Brings the toggles in line with the model, then sets the title and the Graph Mode
        /// visibility for the current form. SubscribeEvents reads that visibility afterwards, so
        /// this must run before it.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // call local function to update the segment sweep attributes
            this.updateDisplayIFBWStatus();
            this.updateDisplayPowerStatus();
            this.updateDisplayAveragingStatus();
            // the frequency base has extra functionality 
            if (this.segSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
            {
                Title ="Freq Base Setup";
                displayTypeTO.Visible = true;
                displayTypeTOSeparator.Visible = true;
                displayTypeGroupSeparator.Visible = true;
                // Graph Mode is refreshed only for the frequency-based form, because only
                // FreqBaseSegSweep exposes the display mode.
                this.updateDisplayType();
            }
            else
            {
                Title = "Index Base Setup";
                displayTypeTO.Visible = false;
                displayTypeTOSeparator.Visible = false;
                displayTypeGroupSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Model true maps to Selection2 ("ON") and false maps to Selection1 ("OFF"), matching the
        /// ToggleSel1/ToggleSel2 labels set in InitializeComponent.
        /// </summary>
        private void updateDisplayIFBWStatus()
        {
            if (this.LinearSegmentSweep.DisplayIFBWSelection == true)
            {
                displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same mapping as the IFBW toggle: true gives Selection2 ("ON"), false gives Selection1
        /// ("OFF").
        /// </summary>
        private void updateDisplayPowerStatus()
        {
            if (this.LinearSegmentSweep.DisplayPowerSelection == true)
            {
                displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }

        }

        /// <summary>
        /// Same mapping as the IFBW toggle, applied to the averaging flag.
        /// </summary>
        private void updateDisplayAveragingStatus()
        {
            if (this.LinearSegmentSweep.DisplayAveragingSelection == true)
            {
                displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// This mapping is the reverse of the on/off toggles: frequency-based display mode true
        /// gives Selection1 ("Freq Base"), and false gives Selection2 ("Index Base").
        /// </summary>
        private void updateDisplayType()
        {
            if (this.FreqBaseSegSweep.IsFrequencyBasedDisplayMode == true)
            {
                displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Subscribing pushes the sweep type into the table, switches to and shows that table,
        /// refreshes the toggles, then hooks the model events. Unsubscribing hides the table and
        /// unhooks the same events.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe == true)
            {
                // The equation table is shared by reviewtrace,
                // the segmentedSweepSetupTable dialog, and the
                // customInterpolationSetupTable edit dialog.
                // Therefore the SegSweepType needs to be set
                // before the table is set.  This tells the
                // table dialog what type of segmented sweep
                // is being displayed.
                // Set the edit attribute and the visibility
                SegmentedSweepSetupTableVectorStar segTable = (SegmentedSweepSetupTableVectorStar)this.TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTableVectorStar"];
                segTable.SegSweepType = this.SegSweepType;

                this.TableDialogController.ChangeTable("SegmentedSweepSetupTableVectorStar");
                this.TableDialogController.TableVisible = true;

                // Must come before the displayTypeTO.Visible check below, because this call is
                // what sets that visibility for the current SegSweepType.
                this.updateLocalVariables();
                /// Subscribe to the event for displayIFBW displayPower and displayAveraging
                this.LinearSegmentSweep.DisplayIFBWSelectionChangeEvent += LinearSegmentSweep_DisplayIFBWSelectionChangeEvent;
                this.LinearSegmentSweep.DisplayPowerSelectionChangeEvent += LinearSegmentSweep_DisplayPowerSelectionChangeEvent;
                this.LinearSegmentSweep.DisplayAveragionSelectionChangeEvent += LinearSegmentSweep_DisplayAveragionSelectionChangeEvent;
                
                // the frequency base sweep has extra function
                if (this.displayTypeTO.Visible == true)
                {
                    /// Subscribe the display mode attribute.
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent +=
                        FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent;
                }
            } // if subscribe == true
            else
            {
                
                // TableVisible is cleared here only when the segmented sweep table is both visible
                // and the active table, so another table that is showing is left as it is.
                if (this.TableDialogController.TableControl.Visible == true)
                {
                    if (this.TableDialogController.ActiveTableName.CompareTo("SegmentedSweepSetupTableVectorStar") == 0)
                        this.TableDialogController.TableVisible = false;
                }
               
                // Called whatever the check above decided, so table visibility is turned off in
                // every unsubscribe.
                this.TableDialogController.ChangeTableVisible(false);
                
                /// UnSubscribe from the event for displayIFBW displayPower and displayAveraging
                this.LinearSegmentSweep.DisplayIFBWSelectionChangeEvent -= LinearSegmentSweep_DisplayIFBWSelectionChangeEvent;
                this.LinearSegmentSweep.DisplayPowerSelectionChangeEvent -= LinearSegmentSweep_DisplayPowerSelectionChangeEvent;
                this.LinearSegmentSweep.DisplayAveragionSelectionChangeEvent -= LinearSegmentSweep_DisplayAveragionSelectionChangeEvent;
                
                // the frequency base sweep has extra function
                if (this.displayTypeTO.Visible == true)
                {
                    ///un-subscribe the event
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent -=
                        FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent;
                }
            } // else subscribe == false
        }
        #endregion


        #region MV event handlers
        /// <summary>
        /// Runs when the model's frequency-based display mode changes, and only refreshes the Graph
        /// Mode toggle.
        /// </summary>
        private void FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayType();
        }

        /// <summary>
        /// Runs when the model's averaging flag changes, and only refreshes the averaging toggle.
        /// </summary>
        private void LinearSegmentSweep_DisplayAveragionSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayAveragingStatus();
        }

        /// <summary>
        /// Runs when the model's power flag changes, and only refreshes the power toggle.
        /// </summary>
        private void LinearSegmentSweep_DisplayPowerSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayPowerStatus();
        }

        /// <summary>
        /// Runs when the model's IFBW flag changes, and only refreshes the IFBW toggle.
        /// </summary>
        private void LinearSegmentSweep_DisplayIFBWSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayIFBWStatus();
        }
        #endregion

        #region Event Handlers
        private void displayTypeTO_Click(object sender, EventArgs e)
        {
            // Reads the toggle value as it stands when Click fires. Selection1 ("Freq Base") sets
            // frequency-based display mode true; any other value sets it false, mirroring
            // updateDisplayType.
            GUIEnum.ToggleSel temp = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (temp == GUIEnum.ToggleSel.Selection1)
                {
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayMode = true; 
                }
                else
                {
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayMode = false; 
                }
            }
            catch (Exception oErr)
            {
                // Failures are only written to the event log; the user sees no message box.
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                // Placed in finally, so SendCommit is set after a successful write and after a
                // logged failure alike.
                this.SendCommit = true;
            }
        }

        // common toggle event handlers 
        private void displaySegIFBWTO_Click(object sender, EventArgs e)
        {
            // Selection1 ("OFF") writes false and any other value writes true, the reverse of
            // updateDisplayIFBWStatus's read.
            GUIEnum.ToggleSel temp = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (temp == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayIFBWSelection = false;
                }
                else
                {
                    LinearSegmentSweep.DisplayIFBWSelection = true;
                }
            }
            catch (Exception oErr)
            {
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void displaySegPowerTO_Click(object sender, EventArgs e)
        {
            // Same pattern as the IFBW handler, applied to DisplayPowerSelection; SendCommit is
            // set in finally either way.
            GUIEnum.ToggleSel temp = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (temp == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayPowerSelection = false;
                }
                else
                {
                    LinearSegmentSweep.DisplayPowerSelection = true;
                }
            }
            catch (Exception oErr)
            {
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true; 
            }
        }

        private void displayAveragingTO_Click(object sender, EventArgs e)
        {
            // Same pattern as the IFBW handler, applied to DisplayAveragingSelection; SendCommit
            // is set in finally either way.
            GUIEnum.ToggleSel temp = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (temp == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayAveragingSelection = false;
                }
                else
                {
                    LinearSegmentSweep.DisplayAveragingSelection = true;
                }
            }
            catch (Exception oErr)
            {
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion

        #region Common Menu Event Handlers
        private string DataPath
        {
            get
            {
                // Built as SystemPath.DefaultData followed by "\Data". It is both the folder
                // created before saving and the save dialog's starting folder.
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        private void saveTableFunc_Click(object sender, EventArgs e)
        {
            // Stays false unless the sweep for the current form reports IsDiscrete, so a
            // non-discrete setup saves without any prompt.
            bool bIsSegDiscrete = false; 
            bool bCanSaveTable = true; 
            // only save the table file if it does not contain LO_FACTOR or SPACING_FACTOR setup
            if(this.SegSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
            {
                if(this.FreqBaseSegSweep.IsDiscrete == true)
                {
                    bIsSegDiscrete = true; 
                }
            }
            else if (this.SegSweepType == MTEnum.SegSweepType.indexBaseSweep)
            {
                if(this.IndexBaseSegSweep.IsDiscrete == true)
                {
                    bIsSegDiscrete = true; 
                }
            }

            // if it is discrete set up then give warning message
            if (bIsSegDiscrete == true)
            {
                // OK lets the save go ahead; closing the box any other way sets bCanSaveTable to
                // false, and the method returns without opening the save dialog.
                DialogResult result = MessageBox.Show(
                    "The current segmented sweep setup is non-standard.  " +
                    "Saving a non-standard segmented sweep setup will not " +
                    "save the entire segmented sweep setup. " +
                    "If setup is saved, recalling it will not recall the entire segmented sweep setup.", 
                    "Saving a non-standard Segmented Sweep setup.",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if(result == DialogResult.OK)
                {
                    bCanSaveTable = true; 
                }
                else
                {
                    bCanSaveTable = false; 
                }
            }

            if(bCanSaveTable == true)
            {
                // Creates the data folder first so the save dialog can open in it.
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
                this.saveFileDialog1.Title = "Save Segmented Sweep Table";
                this.saveFileDialog1.InitialDirectory = DataPath;
                // These settings replace the FileName and other values set in InitializeComponent
                // each time Save runs, so the default name offered is always SegmentSweep.sgs.
                this.saveFileDialog1.FileName = "SegmentSweep.sgs";
                this.saveFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs";
                this.saveFileDialog1.FilterIndex = 1;
                this.saveFileDialog1.OverwritePrompt = true;
                try
                {
                    // The on-screen keyboard opens before the dialog and is closed in finally,
                    // even if the dialog or the save throws.
                    this.DisplayOnScreenKeyboard();
                    // Any result other than Cancel goes on to write the table for the current
                    // form.
                    if (this.saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        if (this.SegSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
                        {
                            this.FreqBaseSegSweep.SaveSegmentTable(this.saveFileDialog1.FileName);
                        }
                        else if (this.SegSweepType == MTEnum.SegSweepType.indexBaseSweep)
                        {
                            this.IndexBaseSegSweep.SaveSegmentTable(this.saveFileDialog1.FileName);
                        }
                    }
                }
                catch (System.IO.IOException err)
                {
                    // IOException shows an error box owned by this menu, and VNAArgumentException
                    // shows a plain message box. Because these catches are listed before the
                    // general Exception catch, they are handled there; every other exception is
                    // only logged.
                    MessageBox.Show(this, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (VNAArgumentException err)
                {
                    MessageBox.Show(err.Message);
                }
                catch (Exception oErr)
                {
                    this.WriteErrorToEventLog(oErr.Message);
                }
                finally
                {
                    this.CloseOnScreenKeyboard();
                    this.SendCommit = true;
                }
            }
        }

        private void recallTableFunc_Click(object sender, EventArgs e)
        {
            // The recall filter also offers All Files, unlike the save dialog. No on-screen
            // keyboard is shown here.
            this.openFileDialog1.Title = "Recall Segmented Sweep Table";
            this.openFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs|All Files|*.*";
            this.openFileDialog1.FilterIndex = 1;
            try
            {
                // Respond only if the user selects a file.  
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    if (this.SegSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
                    {
                        this.FreqBaseSegSweep.RecallSegmentTable(openFileDialog1.FileName);
                    }
                    else if (this.SegSweepType == MTEnum.SegSweepType.indexBaseSweep)
                    {
                        this.IndexBaseSegSweep.RecallSegmentTable(openFileDialog1.FileName);
                    }
                }
            }
            catch (VNAArgumentException err)
            {
                // Argument errors from recall are shown to the user; any other exception is only
                // logged. SendCommit is set in finally either way.
                MessageBox.Show(err.Message);
            }
            catch (Exception oErr)
            {
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Adds one segment to the sweep for the current form. The menu item's tooltip describes it
        /// as adding to the last segment.
        /// </summary>
        private void addSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SegSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
                {
                    this.FreqBaseSegSweep.AddSegment();
                }
                else if (this.SegSweepType == MTEnum.SegSweepType.indexBaseSweep)
                {
                    this.IndexBaseSegSweep.AddSegment();
                }
            }
            catch (VNAArgumentException err)
            {
                // VNAArgumentException is shown under the title "Add Not Allowed"; other
                // exceptions are only logged.
                MessageBox.Show(err.Message, "Add Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception oErr)
            {
                this.WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Deletion goes through the table control's deleteRow rather than the sweep interfaces.
        /// The tooltip describes it as acting on the selected segment, and this handler does not
        /// set SendCommit.
        /// </summary>
        private void deleteSegFunc_Click(object sender, EventArgs e)
        {
            SegmentedSweepSetupTableVectorStar segTable =
                (SegmentedSweepSetupTableVectorStar)this.TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTableVectorStar"];
            segTable.deleteRow();
        }

        /// <summary>
        /// Removes every segment from the sweep for the current form.
        /// </summary>
        private void clearAllSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SegSweepType == MTEnum.SegSweepType.frequencyBaseSweep)
                {
                    this.FreqBaseSegSweep.ClearAllSegments();
                }
                else if (this.SegSweepType == MTEnum.SegSweepType.indexBaseSweep)
                {
                    this.IndexBaseSegSweep.ClearAllSegments();
                }
            }
            catch (VNAArgumentException err)
            {
                // VNAArgumentException is shown under the title "Clear All Not Allowed"; other
                // exceptions are only logged, and SendCommit is set in finally.
                MessageBox.Show(err.Message, "Clear All Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception oErr)
            {
                WriteErrorToEventLog(oErr.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion

        #region Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both the explicit-dispose and finalizer paths so the base menu control can
            // release its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.addSegFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.addSegFunSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSegFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.deleteSegFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllSegFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.clearAllSegFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.funcGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.displaySegIFBWTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displaySegIFBWTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displaySegPowerTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displaySegPowerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayAveragingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayAveragingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayTimeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayTimeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.displayOptionGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.saveTableFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallTableFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.recallTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.displayTypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Edit Seg. Sweep";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayTypeTO,
            this.displayTypeTOSeparator,
            this.displayTypeGroupSeparator,
            this.displaySegIFBWTO,
            this.displaySegIFBWTOSeparator,
            this.displaySegPowerTO,
            this.displaySegPowerTOSeparator,
            this.displayAveragingTO,
            this.displayAveragingTOSeparator,
            this.displayTimeTO,
            this.displayTimeTOSeparator,
            this.displayOptionGroupSeparator,
            this.addSegFunc,
            this.addSegFunSeparator,
            this.deleteSegFunc,
            this.deleteSegFuncSeparator,
            this.clearAllSegFunc,
            this.clearAllSegFuncSeparator,
            this.funcGroupSeparator,
            this.saveTableFunc,
            this.saveTableFuncSeparator,
            this.recallTableFunc,
            this.recallTableFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 690);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // addSegFunc
            // 
            this.addSegFunc.ActiveItem = false;
            this.addSegFunc.AutoSize = false;
            this.addSegFunc.AutoToolTip = true;
            this.addSegFunc.HasAssociatedTable = false;
            this.addSegFunc.Name = "addSegFunc";
            this.addSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.addSegFunc.ParamLabel = "Add";
            this.addSegFunc.RadioGroupName = null;
            this.addSegFunc.RadioSelected = false;
            this.addSegFunc.Rollover = false;
            this.addSegFunc.ShowChecked = false;
            this.addSegFunc.ShowHasSubMenu = false;
            this.addSegFunc.ShowRadio = true;
            this.addSegFunc.Size = new System.Drawing.Size(198, 58);
            this.addSegFunc.SubMenuName = null;
            this.addSegFunc.TableName = null;
            this.addSegFunc.Text = "Add";
            this.addSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.addSegFunc.ToolTipText = "Add to the Last Segment";
            this.addSegFunc.Click += new System.EventHandler(this.addSegFunc_Click);
            // 
            // addSegFunSeparator
            // 
            this.addSegFunSeparator.Name = "addSegFunSeparator";
            this.addSegFunSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // deleteSegFunc
            // 
            this.deleteSegFunc.ActiveItem = false;
            this.deleteSegFunc.AutoSize = false;
            this.deleteSegFunc.AutoToolTip = true;
            this.deleteSegFunc.HasAssociatedTable = false;
            this.deleteSegFunc.Name = "deleteSegFunc";
            this.deleteSegFunc.NeedRedraw = true;
            this.deleteSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.deleteSegFunc.ParamLabel = "Delete";
            this.deleteSegFunc.RadioGroupName = null;
            this.deleteSegFunc.RadioSelected = false;
            this.deleteSegFunc.Rollover = false;
            this.deleteSegFunc.ShowChecked = false;
            this.deleteSegFunc.ShowHasSubMenu = false;
            this.deleteSegFunc.ShowRadio = true;
            this.deleteSegFunc.Size = new System.Drawing.Size(198, 58);
            this.deleteSegFunc.SubMenuName = null;
            this.deleteSegFunc.TableName = null;
            this.deleteSegFunc.Text = "Delete";
            this.deleteSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.deleteSegFunc.ToolTipText = "Delete the Selected Segment";
            this.deleteSegFunc.Click += new System.EventHandler(this.deleteSegFunc_Click);
            // 
            // deleteSegFuncSeparator
            // 
            this.deleteSegFuncSeparator.Name = "deleteSegFuncSeparator";
            this.deleteSegFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // clearAllSegFunc
            // 
            this.clearAllSegFunc.ActiveItem = false;
            this.clearAllSegFunc.AutoSize = false;
            this.clearAllSegFunc.AutoToolTip = true;
            this.clearAllSegFunc.HasAssociatedTable = false;
            this.clearAllSegFunc.Name = "clearAllSegFunc";
            this.clearAllSegFunc.NeedRedraw = true;
            this.clearAllSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.clearAllSegFunc.ParamLabel = "Clear All Seg.";
            this.clearAllSegFunc.RadioGroupName = null;
            this.clearAllSegFunc.RadioSelected = false;
            this.clearAllSegFunc.Rollover = false;
            this.clearAllSegFunc.ShowChecked = false;
            this.clearAllSegFunc.ShowHasSubMenu = false;
            this.clearAllSegFunc.ShowRadio = true;
            this.clearAllSegFunc.Size = new System.Drawing.Size(198, 58);
            this.clearAllSegFunc.SubMenuName = null;
            this.clearAllSegFunc.TableName = null;
            this.clearAllSegFunc.Text = "Clear All Seg.";
            this.clearAllSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.clearAllSegFunc.Click += new System.EventHandler(this.clearAllSegFunc_Click);
            // 
            // clearAllSegFuncSeparator
            // 
            this.clearAllSegFuncSeparator.Name = "clearAllSegFuncSeparator";
            this.clearAllSegFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // funcGroupSeparator
            // 
            this.funcGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.funcGroupSeparator.Name = "funcGroupSeparator";
            this.funcGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displaySegIFBWTO
            // 
            this.displaySegIFBWTO.ActiveItem = false;
            this.displaySegIFBWTO.AutoSize = false;
            this.displaySegIFBWTO.HasAssociatedTable = false;
            this.displaySegIFBWTO.Name = "displaySegIFBWTO";
            this.displaySegIFBWTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displaySegIFBWTO.ParamLabel = "Display IFBW";
            this.displaySegIFBWTO.RadioGroupName = null;
            this.displaySegIFBWTO.RadioSelected = false;
            this.displaySegIFBWTO.Rollover = false;
            this.displaySegIFBWTO.ShowChecked = false;
            this.displaySegIFBWTO.ShowHasSubMenu = false;
            this.displaySegIFBWTO.ShowRadio = true;
            this.displaySegIFBWTO.Size = new System.Drawing.Size(198, 58);
            this.displaySegIFBWTO.SubMenuName = null;
            this.displaySegIFBWTO.TableName = null;
            this.displaySegIFBWTO.Text = "Display IFBW";
            this.displaySegIFBWTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displaySegIFBWTO.ToggleSel1 = "OFF";
            this.displaySegIFBWTO.ToggleSel2 = "ON";
            this.displaySegIFBWTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displaySegIFBWTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displaySegIFBWTO.Click += new System.EventHandler(this.displaySegIFBWTO_Click);
            // 
            // displaySegIFBWTOSeparator
            // 
            this.displaySegIFBWTOSeparator.Name = "displaySegIFBWTOSeparator";
            this.displaySegIFBWTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displaySegPowerTO
            // 
            this.displaySegPowerTO.ActiveItem = false;
            this.displaySegPowerTO.AutoSize = false;
            this.displaySegPowerTO.HasAssociatedTable = false;
            this.displaySegPowerTO.Name = "displaySegPowerTO";
            this.displaySegPowerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displaySegPowerTO.ParamLabel = "Display Power";
            this.displaySegPowerTO.RadioGroupName = null;
            this.displaySegPowerTO.RadioSelected = false;
            this.displaySegPowerTO.Rollover = false;
            this.displaySegPowerTO.ShowChecked = false;
            this.displaySegPowerTO.ShowHasSubMenu = false;
            this.displaySegPowerTO.ShowRadio = true;
            this.displaySegPowerTO.Size = new System.Drawing.Size(198, 58);
            this.displaySegPowerTO.SubMenuName = null;
            this.displaySegPowerTO.TableName = null;
            this.displaySegPowerTO.Text = "Display Power";
            this.displaySegPowerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displaySegPowerTO.ToggleSel1 = "OFF";
            this.displaySegPowerTO.ToggleSel2 = "ON";
            this.displaySegPowerTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displaySegPowerTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displaySegPowerTO.Click += new System.EventHandler(this.displaySegPowerTO_Click);
            // 
            // displaySegPowerTOSeparator
            // 
            this.displaySegPowerTOSeparator.Name = "displaySegPowerTOSeparator";
            this.displaySegPowerTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayAveragingTO
            // 
            this.displayAveragingTO.ActiveItem = false;
            this.displayAveragingTO.AutoSize = false;
            this.displayAveragingTO.HasAssociatedTable = false;
            this.displayAveragingTO.Name = "displayAveragingTO";
            this.displayAveragingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayAveragingTO.ParamLabel = "Display Averaging";
            this.displayAveragingTO.RadioGroupName = null;
            this.displayAveragingTO.RadioSelected = false;
            this.displayAveragingTO.Rollover = false;
            this.displayAveragingTO.ShowChecked = false;
            this.displayAveragingTO.ShowHasSubMenu = false;
            this.displayAveragingTO.ShowRadio = true;
            this.displayAveragingTO.Size = new System.Drawing.Size(198, 58);
            this.displayAveragingTO.SubMenuName = null;
            this.displayAveragingTO.TableName = "";
            this.displayAveragingTO.Text = "Display Averaging";
            this.displayAveragingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayAveragingTO.ToggleSel1 = "OFF";
            this.displayAveragingTO.ToggleSel2 = "ON";
            this.displayAveragingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayAveragingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displayAveragingTO.Click += new System.EventHandler(this.displayAveragingTO_Click);
            // 
            // displayAveragingTOSeparator
            // 
            this.displayAveragingTOSeparator.Name = "displayAveragingTOSeparator";
            this.displayAveragingTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayTimeTO
            // 
            this.displayTimeTO.ActiveItem = false;
            this.displayTimeTO.AutoSize = false;
            this.displayTimeTO.HasAssociatedTable = false;
            this.displayTimeTO.Name = "displayTimeTO";
            this.displayTimeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayTimeTO.ParamLabel = "Display Time";
            this.displayTimeTO.RadioGroupName = null;
            this.displayTimeTO.RadioSelected = false;
            this.displayTimeTO.Rollover = false;
            this.displayTimeTO.ShowChecked = false;
            this.displayTimeTO.ShowHasSubMenu = false;
            this.displayTimeTO.ShowRadio = true;
            this.displayTimeTO.Size = new System.Drawing.Size(198, 58);
            this.displayTimeTO.SubMenuName = null;
            this.displayTimeTO.TableName = null;
            this.displayTimeTO.Text = "Display Time";
            this.displayTimeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayTimeTO.ToggleSel1 = "OFF";
            this.displayTimeTO.ToggleSel2 = "ON";
            this.displayTimeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayTimeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displayTimeTO.Visible = false;
            // 
            // displayTimeTOSeparator
            // 
            this.displayTimeTOSeparator.Name = "displayTimeTOSeparator";
            this.displayTimeTOSeparator.Size = new System.Drawing.Size(179, 6);
            this.displayTimeTOSeparator.Visible = false;
            // 
            // displayTypeGroupSeparator
            // 
            this.displayTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.displayTypeGroupSeparator.Name = "displayTypeGroupSeparator";
            this.displayTypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayOptionGroupSeparator
            // 
            this.displayOptionGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.displayOptionGroupSeparator.Name = "displayOptionGroupSeparator";
            this.displayOptionGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // saveTableFunc
            // 
            this.saveTableFunc.ActiveItem = false;
            this.saveTableFunc.AutoSize = false;
            this.saveTableFunc.HasAssociatedTable = false;
            this.saveTableFunc.Name = "saveTableFunc";
            this.saveTableFunc.NeedRedraw = true;
            this.saveTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveTableFunc.ParamLabel = "Save Table to File";
            this.saveTableFunc.RadioGroupName = null;
            this.saveTableFunc.RadioSelected = false;
            this.saveTableFunc.Rollover = false;
            this.saveTableFunc.ShowChecked = false;
            this.saveTableFunc.ShowHasSubMenu = false;
            this.saveTableFunc.ShowRadio = true;
            this.saveTableFunc.Size = new System.Drawing.Size(198, 58);
            this.saveTableFunc.SubMenuName = null;
            this.saveTableFunc.TableName = null;
            this.saveTableFunc.Text = "Save Table to File";
            this.saveTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveTableFunc.Click += new System.EventHandler(this.saveTableFunc_Click);
            // 
            // saveTableFuncSeparator
            // 
            this.saveTableFuncSeparator.Name = "saveTableFuncSeparator";
            this.saveTableFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // recallTableFunc
            // 
            this.recallTableFunc.ActiveItem = false;
            this.recallTableFunc.AutoSize = false;
            this.recallTableFunc.HasAssociatedTable = false;
            this.recallTableFunc.Name = "recallTableFunc";
            this.recallTableFunc.NeedRedraw = true;
            this.recallTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallTableFunc.ParamLabel = "Recall Table from File";
            this.recallTableFunc.RadioGroupName = null;
            this.recallTableFunc.RadioSelected = false;
            this.recallTableFunc.Rollover = false;
            this.recallTableFunc.ShowChecked = false;
            this.recallTableFunc.ShowHasSubMenu = false;
            this.recallTableFunc.ShowRadio = true;
            this.recallTableFunc.Size = new System.Drawing.Size(198, 58);
            this.recallTableFunc.SubMenuName = null;
            this.recallTableFunc.TableName = null;
            this.recallTableFunc.Text = "Recall Table from File";
            this.recallTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallTableFunc.Click += new System.EventHandler(this.recallTableFunc_Click);
            // 
            // recallTableFuncSeparator
            // 
            this.recallTableFuncSeparator.Name = "recallTableFuncSeparator";
            this.recallTableFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "SegmentSweepTable.xml";
            this.saveFileDialog1.InitialDirectory = "C://My Documents";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // displayTypeTO
            // 
            this.displayTypeTO.ActiveItem = false;
            this.displayTypeTO.AutoSize = false;
            this.displayTypeTO.HasAssociatedTable = false;
            this.displayTypeTO.Name = "displayTypeTO";
            this.displayTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayTypeTO.ParamLabel = "Graph Mode";
            this.displayTypeTO.RadioGroupName = null;
            this.displayTypeTO.RadioSelected = false;
            this.displayTypeTO.Rollover = false;
            this.displayTypeTO.ShowChecked = false;
            this.displayTypeTO.ShowHasSubMenu = false;
            this.displayTypeTO.ShowRadio = true;
            this.displayTypeTO.Size = new System.Drawing.Size(198, 58);
            this.displayTypeTO.SubMenuName = null;
            this.displayTypeTO.TableName = null;
            this.displayTypeTO.Text = "Graph Mode";
            this.displayTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayTypeTO.ToggleSel1 = "Freq Base";
            this.displayTypeTO.ToggleSel2 = "Index Base";
            this.displayTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.FreqBaseIndexBase;
            this.displayTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.displayTypeTO.Click += new System.EventHandler(this.displayTypeTO_Click);
            // 
            // displayTypeTOSeparator
            // 
            this.displayTypeTOSeparator.Name = "displayTypeTOSeparator";
            this.displayTypeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // EditSegmentedSweepMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "EditSegmentedSweepMenuVectorStar";
            this.Name = "EditSegmentedSweepMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Edit Seg. Sweep";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
