/*
 * Provides the side menu for editing the active channel's segmented sweep setup, in either
 * frequency-based or index-based form as selected by SegSweepType. Subscribing passes that type to
 * the "SegmentedSweepSetupTable", shows the table, refreshes the toggle items from the sweep model
 * and hooks the model's change events so the toggles follow changes made elsewhere; unsubscribing
 * hides the table and unhooks them. Toggle clicks write the chosen state back to the model, while
 * the add, clear, save and recall items call the frequency-based or index-based sweep object
 * according to SegSweepType. Most handlers set SendCommit in a finally block, so it is set even
 * when the action threw.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SolriFen.MenuComponents.Menus
{
    public class EditSegmentedSweepMenu : BaseMenuControl
    {
        /// <summary>
        /// Chooses which sweep object the handlers act on. It must be set before
        /// SubscribeEvents(true), which passes it to the table and reads it through
        /// updateLocalVariables. The add, clear, save and recall handlers act only for
        /// FrequencyBase or IndexBase; any other value makes them do nothing but still commit.
        /// updateLocalVariables treats every value other than FrequencyBase as index-based.
        /// </summary>
        private MTEnum.SegSweepType segSweepType;
        public MTEnum.SegSweepType SegSweepType
        {
            get { return segSweepType; }
            set { segSweepType = value; }
        }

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
        private ToggleRMenuItem displayTypeTO;
        private ToolStripSeparator displayTypeTOSeparator;

        private System.ComponentModel.IContainer components = null;

        public EditSegmentedSweepMenu()
        {
            InitializeComponent();
            
            // Runs after InitializeComponent so the two-line label replaces the designer's
            // single-line "Clear All Seg." label rather than being overwritten by it.
            clearAllSegFunc.ParamLabel = "Clear All" + Environment.NewLine + "Segments";
        }

        #region Private Properties

        /// <summary>
        /// Re-read through Channels.ActiveChannel on every access rather than cached, so each call
        /// acts on whichever channel is active at that moment. FreqBaseSegSweep and
        /// IndexBaseSegSweep below are resolved through it the same way.
        /// </summary>
        private ILinearSegmentedSweep LinearSegmentSweep
        {
            get { return Channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep; }
        }

        private IFreqBasedSegmentedSweep FreqBaseSegSweep
        {
            get { return this.LinearSegmentSweep.FreqBased; }
        }

        private IIndexBasedSegmentedSweep IndexBaseSegSweep
        {
            get { return this.LinearSegmentSweep.IndexBased; }
        }

        #endregion       

        #region --- Methods overriding BaseMenuControl metods ---

        /// <summary>
        /// Refreshes the three display toggles from the model, then sets the title and the Graph
        /// Mode item's visibility by sweep type. updateDisplayType is called only in the
        /// frequency-based branch because it reads the frequency-based sweep object.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            updateDisplayIFBWStatus();
            updateDisplayPowerStatus();
            updateDisplayAveragingStatus();
            
            if (segSweepType == MTEnum.SegSweepType.FrequencyBase)
            {
                this.Title = "Freq Base Setup";
                displayTypeTO.Visible = true;
                displayTypeTOSeparator.Visible = true;
                displayTypeGroupSeparator.Visible = true;
                updateDisplayType();
            }
            else
            {
                this.Title = "Index Base Setup";
                displayTypeTO.Visible = false;
                displayTypeTOSeparator.Visible = false;
                displayTypeGroupSeparator.Visible = false;  
            }
        }

        /// <summary>
        /// Update Display IFBW Status
        /// </summary>
        private void updateDisplayIFBWStatus()
        {
            // The model's true maps to Selection2, which the designer labels "ON", and false maps
            // to Selection1, "OFF"; the power and averaging refreshes below use the same mapping.
            if (this.LinearSegmentSweep.DisplayIFBWSelection) this.displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else this.displaySegIFBWTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// Update Display Power Status
        /// </summary>
        private void updateDisplayPowerStatus()
        {
            if (this.LinearSegmentSweep.DisplayPowerSelection) this.displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else this.displaySegPowerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// Update Display Averaging Status
        /// </summary>
        private void updateDisplayAveragingStatus()
        {
            if (this.LinearSegmentSweep.DisplayAveragingSelection) this.displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else this.displayAveragingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// Update Display Type Status
        /// </summary>
        private void updateDisplayType()
        {
            // This mapping runs the other way from the ON/OFF toggles: true (frequency-based
            // display) maps to Selection1, labelled "Freq Base", and false maps to Selection2,
            // "Index Base".
            if (this.FreqBaseSegSweep.IsFrequencyBasedDisplayMode) this.displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else this.displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The table receives the same SegSweepType before it is made active and shown.
            // updateLocalVariables runs before any handler is attached, so the first refresh does
            // not depend on a change event arriving.
            if (subscribe == true)
            {
                ((SegmentedSweepSetupTable)TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTable"]).SegSweepType = this.SegSweepType;
                TableDialogController.ChangeTable("SegmentedSweepSetupTable");
                TableDialogController.TableVisible = true;
                this.updateLocalVariables();
                
                this.LinearSegmentSweep.DisplayIFBWSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                this.LinearSegmentSweep.DisplayPowerSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                this.LinearSegmentSweep.DisplayAveragionSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                // The Graph Mode item is visible only after updateLocalVariables has handled a
                // frequency-based sweep, so the display-mode handler is attached only in that
                // case. The unsubscribe branch repeats the same test, which keeps attach and
                // detach paired as long as SegSweepType does not change while the menu is
                // subscribed.
                if (displayTypeTO.Visible)
                {
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent);
                }
            }
            else
            {
                // The table is hidden only if it is still the segmented sweep table this menu
                // opened. ChangeTableVisible(false) is then called in every case.
                if (TableDialogController.TableControl.Visible == true)
                {
                    if (TableDialogController.ActiveTableName.CompareTo("SegmentedSweepSetupTable") == 0) TableDialogController.TableVisible = false;
                }
                TableDialogController.ChangeTableVisible(false);
                
                // Removing with a new delegate instance works because delegate equality compares
                // the target object and the method, not the instance.
                this.LinearSegmentSweep.DisplayIFBWSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                this.LinearSegmentSweep.DisplayPowerSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                this.LinearSegmentSweep.DisplayAveragionSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                if (displayTypeTO.Visible)
                {
                    this.FreqBaseSegSweep.IsFrequencyBasedDisplayModeChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent);
                }
            }
        }

        #endregion

        #region --- Event handlers ---

        /// <summary>
        /// Each model-change handler ignores the event arguments and re-reads the model through the
        /// matching update method, so the toggle always reflects the model's current value.
        /// </summary>
        private void FreqBaseSegSweep_IsFrequencyBasedDisplayModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateDisplayType();
        }

        private void LinearSegmentSweep_DisplayAveragionSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayAveragingStatus();
        }

        private void LinearSegmentSweep_DisplayPowerSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayPowerStatus();
        }

        private void LinearSegmentSweep_DisplayIFBWSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.updateDisplayIFBWStatus();
        }

        #endregion

        #region --- Event handlers---

        private void displayTypeTO_Click(object sender, EventArgs e)
        {
            // The toggle's value is read from the sender when the click is handled. Selection1
            // ("Freq Base") sets frequency-based display mode and any other value clears it.
            GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (sel == GUIEnum.ToggleSel.Selection1)
                {
                    FreqBaseSegSweep.IsFrequencyBasedDisplayMode = true;
                }
                else FreqBaseSegSweep.IsFrequencyBasedDisplayMode = false;
            }

            catch (Exception ex)
            {
                // A failed write is only logged; the toggle is not reset here. It is corrected
                // only when a later model change event or refresh runs.
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                // Set in finally, so it is set whether or not the model setter threw.
                this.SendCommit = true;
            }
        }

        private void displaySegIFBWTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                // Selection1 is the "OFF" label, so it writes false; the power and averaging
                // handlers below follow the same pattern.
                if (sel == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayIFBWSelection = false;
                }
                else LinearSegmentSweep.DisplayIFBWSelection = true;
            }

            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                this.SendCommit = true;
            }
        }

        private void displaySegPowerTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (sel == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayPowerSelection = false;
                }
                else LinearSegmentSweep.DisplayPowerSelection = true;
            }

            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                this.SendCommit = true;
            }
        }

        private void displayAveragingTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (sel == GUIEnum.ToggleSel.Selection1)
                {
                    LinearSegmentSweep.DisplayAveragingSelection = false;
                }
                else LinearSegmentSweep.DisplayAveragingSelection = true;
            }

            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                this.SendCommit = true;
            }
        }
     
        /// <summary>
        /// Appends "\Data" to the system default data path, and is recomputed on each access.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }

        /// <summary>
        /// A discrete setup in the sweep object selected by SegSweepType triggers a warning first.
        /// For example, a discrete frequency-based setup with Cancel clicked leaves proceedFlag
        /// false, so no dialog opens and SendCommit is not set. A non-discrete setup goes straight
        /// to the file dialog.
        /// </summary>
        private void saveTableFunc_Click(object sender, EventArgs e)
        {
            bool discreteFlag = false;
            bool proceedFlag = true;
           
            if (SegSweepType == MTEnum.SegSweepType.FrequencyBase)
            {
                if (FreqBaseSegSweep.IsDiscrete)
                {
                    discreteFlag = true;
                }
            }
            else if (SegSweepType == MTEnum.SegSweepType.IndexBase)
            {
                if (IndexBaseSegSweep.IsDiscrete)
                {
                    discreteFlag = true;
                }
            }

            if (discreteFlag)
            {
                 System.Windows.Forms.DialogResult clickedBut = MessageBox.Show(
                    "The current segmented sweep setup is non-standard.  Saving a non-standard segmented sweep setup will not save the entire segmented sweep setup. If setup is saved, recalling it will not recall the entire segmented sweep setup.",
                    "Saving a non-standard Segmented Sweep setup.",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);

                if (clickedBut == System.Windows.Forms.DialogResult.OK)
                {
                    proceedFlag = true;
                }
                else proceedFlag = false;
            }

            if (proceedFlag == true)
            {
                // The folder is created so that the dialog's InitialDirectory exists;
                // Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(this.DataPath))
                {
                    Directory.CreateDirectory(this.DataPath);
                }

                // These settings replace the designer defaults (file name, initial directory)
                // every time the handler runs. OverwritePrompt makes the dialog ask before an
                // existing file is replaced.
                this.saveFileDialog1.Title = "Save Segmented Sweep Table";
                this.saveFileDialog1.InitialDirectory = this.DataPath;
                this.saveFileDialog1.FileName = "SegmentSweep.sgs";
                this.saveFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs";
                this.saveFileDialog1.FilterIndex = 1;
                this.saveFileDialog1.OverwritePrompt = true;
            
                try
                {
                    // The on-screen keyboard is shown before the modal dialog so a file name can
                    // be typed, and the finally block always closes it again.
                    this.DisplayOnScreenKeyboard();

                    // Any result other than Cancel is treated as confirmation, and the file name
                    // is passed to the sweep object that matches SegSweepType.
                    if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                            if (SegSweepType == MTEnum.SegSweepType.FrequencyBase)
                            {
                                FreqBaseSegSweep.SaveSegmentTable(saveFileDialog1.FileName);
                                }
                            else if (SegSweepType == MTEnum.SegSweepType.IndexBase)
                            {
                                IndexBaseSegSweep.SaveSegmentTable(saveFileDialog1.FileName);
                            }
                    }
                }

                catch (IOException ex)
                {
                    // IO errors are shown in a message box owned by this control, argument errors
                    // in a plain message box, and all other exceptions are only written to the
                    // event log.
                    MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                catch (VNAArgumentException ex)
                {
                    MessageBox.Show(ex.Message);
                }

                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }

                finally
                {
                    this.CloseOnScreenKeyboard();
                    this.SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Unlike saving, recall gives no warning for discrete setups and does not set an initial
        /// directory. The filter also offers All Files. An IOException here is not caught
        /// separately, so it falls to the general handler and is only logged.
        /// </summary>
        private void recallTableFunc_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Recall Segmented Sweep Table";
            openFileDialog1.Filter = "SegmentSweep Files (*.sgs)|*.sgs|All Files|*.*";
            openFileDialog1.FilterIndex = 1;
            
            try
            {
                if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {       
                    if (SegSweepType == MTEnum.SegSweepType.FrequencyBase)
                    {
                        FreqBaseSegSweep.RecallSegmentTable(openFileDialog1.FileName);
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBase)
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
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Whether a segment may be added is decided by the sweep object. Its VNAArgumentException
        /// is shown to the user under "Add Not Allowed", while other failures are logged.
        /// </summary>
        private void addSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (SegSweepType == MTEnum.SegSweepType.FrequencyBase)
                {
                    this.FreqBaseSegSweep.AddSegment();
                }
                else if (SegSweepType == MTEnum.SegSweepType.IndexBase)
                {
                    this.IndexBaseSegSweep.AddSegment();
                }
            }

            catch (VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Add Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Deletion goes through the setup table, which decides which row is removed, rather than
        /// through the sweep objects. This handler has no try block and does not set SendCommit.
        /// </summary>
        private void deleteSegFunc_Click(object sender, EventArgs e)
        {
            ((SegmentedSweepSetupTable)TableDialogController.TableControl.TableCollection["SegmentedSweepSetupTable"]).deleteRow();
        }

        /// <summary>
        /// Clears every segment of the sweep object selected by SegSweepType. A refusal from the
        /// model arrives as a VNAArgumentException and is shown under "Clear All Not Allowed".
        /// </summary>
        private void clearAllSegFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (SegSweepType == MTEnum.SegSweepType.FrequencyBase)
                {
                    this.FreqBaseSegSweep.ClearAllSegments();
                }
                else if (SegSweepType == MTEnum.SegSweepType.IndexBase)
                {
                    this.IndexBaseSegSweep.ClearAllSegments();
                }

            }

            catch (VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Clear All Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }

            finally
            {
                this.SendCommit = true;
            }
           
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose and only if the
            // container was created. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            // EditSegmentedSweepMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "EditSegmentedSweepMenu";
            this.Name = "EditSegmentedSweepMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Edit Seg. Sweep";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
