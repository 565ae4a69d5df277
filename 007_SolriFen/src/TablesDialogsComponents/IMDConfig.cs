/*
 * Drives the settings dialog for a two-tone intermodulation measurement. It binds the choice lists
 * to combo boxes and keeps a grid of up to 17 response rows whose include and delete checkboxes
 * are managed together by header checkboxes. It moves the labels and the two tone dots onto a
 * connection image, using placement tables chosen by port count and by whether the frequency is in
 * the switched (Condor) range. It also blocks the Done button while external sources are required
 * but none is on. InitializeLocalVariables fills the lists, tables and grid once. The visibility
 * and error helpers then work from that state and from SystemControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.MenuComponents;
using SolriFen.Utilities;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents
{
    /// <summary>
    /// IMDConfig lets the user configure internal and external sources of test signal, 
    /// the gain ranging mode, number of sweep points etc, user has the choice to 
    /// check "include" or "delete" to what traces to keep, what traces to delete, or
    /// to do nothing with current traces.
    /// </summary>
    public partial class IMDConfig : Dialogs.BaseDialogControl
    {
        #region Private Variables


        /// <summary>
        /// Display text to sweep mode for IMDModeSel. The combo binds to the KeyValuePair entries
        /// through a BindingSource. A repeated key would make Add throw, so the list is filled only
        /// once.
        /// </summary>
        Dictionary<string, IMDSweepModeEnum> modeList = new Dictionary<string, IMDSweepModeEnum>();

        /// <summary>
        /// Display text to sweep type for ComboBoxSweepTypeSel, filled with two entries in
        /// InitializeLocalVariables.
        /// </summary>
        Dictionary<string, SweepTypeEnum> sweepList = new Dictionary<string, SweepTypeEnum>();

        Dictionary<string, IMDToneSource> toneSourceList = new Dictionary<string, IMDToneSource>();

        /// <summary>
        /// Receiver port choices for rcvrPortSel. Ports 3 and 4 are added only when the external
        /// ports test set is on.
        /// </summary>
        Dictionary<string, PortNumberEnum> portList = new Dictionary<string, PortNumberEnum>();

        Dictionary<string, ExtModuleCtrlType> rcvrList = new Dictionary<string, ExtModuleCtrlType>();

        /// <summary>
        /// Manual gain ranging choices, in order Off, Low, Medium and High, bound to
        /// gainRangingStateSel.
        /// </summary>
        Dictionary<string, ManualGainRangingEnum> gainRangingList = new Dictionary<string, ManualGainRangingEnum>();
        /// <summary>
        /// Sized to 17 to match the 17 rows the response grid is given, like responseCollection and
        /// isTraceModified below.
        /// </summary>
        private string[] traceNames = new string[17];

        private SweepTypeEnum currentSweepType = SweepTypeEnum.FrequencyLinear;
        private SweepTypeEnum CurrentSweepType
        {
            get { return currentSweepType; }
            set { currentSweepType = value; }
        }
        private IMDSweepModeEnum currentMode = IMDSweepModeEnum.Frequency;
        private IMDSweepModeEnum CurrentMode
        {
            get { return currentMode; }
            set { currentMode = value; }
        }
        private bool extSrcSelected = false;
        /// <summary>
        /// Source picked for each tone, indexed by ToneSrc.Tone1 and ToneSrc.Tone2.
        /// CheckPowerTextboxVisibility reads it to choose which power boxes to show.
        /// </summary>
        private IMDToneSource[] selectedSources = new IMDToneSource[2];
        private bool isToneSourceChangedLocked = false;

        /// <summary>
        /// Initial capacity of 17 matches the 17 grid rows, so filling every trace does not force
        /// the dictionary to grow.
        /// </summary>
        Dictionary<TraceEnum, IMDResponseConfig> responseCollection = new Dictionary<TraceEnum, IMDResponseConfig>(17);
        private bool needInitialization = true;
        /// <summary>
        /// One bit per grid row. The constructor sets bits 0 to 3 and leaves bits 4 to 16 false.
        /// </summary>
        private BitArray isTraceModified = new BitArray(17); 

        NumericRMenuItem textboxNumericSender = new NumericRMenuItem();
        SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric mActiveTextBox = null;
        bool mActiveTextBoxColorChange = false;

        /// <summary>
        /// Links each tone source to an external source. It is filled by SetToneSrcExtSrcMapping
        /// during InitializeLocalVariables.
        /// </summary>
        private Dictionary<IMDToneSource, ExtSrcEnum> toneSrcExtSrcMap = new Dictionary<IMDToneSource, ExtSrcEnum>();

        /// <summary>
        /// Tone indexes into selectedSources and the tone setup lists: 0 is tone 1 (yellow dot),
        /// 1 is tone 2 (green dot).
        /// </summary>
        private static class ToneSrc
        {
            /// <summary>
            /// Array index, not a tone number: Tone1 is element 0 of selectedSources.
            /// </summary>
            public const int Tone1 = 0;
            public const int Tone2 = 1;
        }

        /// <summary>
        /// Dot positions in srcDotLocations and srcDotLocations4Port: the two internal sources,
        /// a single internal source between them, one external source, and two external sources
        /// left and right of it.
        /// </summary>
        private enum Source { Int1, Int2, Int1_Single, Ext1, Ext1_Left, Ext2_Right, Num_Srcs }

        /// <summary>
        /// Dot positions for the standard (non 4-port) image, indexed by the Source enum order. For
        /// example, srcDotLocations[(int)Source.Ext1] is (350, 376).
        /// </summary>
        private readonly Point[] srcDotLocations =
            {
                new Point(516, 376), new Point(573, 376), new Point(544, 376),
                new Point(350, 376), new Point(323, 376), new Point(376, 376)                    
            };

        /// <summary>
        /// Same six Source positions for the 4-port image. Here the external sources sit to the
        /// right of the internal ones, the reverse of srcDotLocations.
        /// </summary>
        private readonly Point[] srcDotLocations4Port =
            {
                new Point(393, 361), new Point(451, 361), new Point(421, 361),
                new Point(574, 361), new Point(545, 361), new Point(603, 361)                    
            };


        /// <summary>
        /// Condor layout dot positions. They cover only the first four Source values (Int1, Int2,
        /// Int1_Single, Ext1) and have no Ext1_Left or Ext2_Right entry.
        /// </summary>
        private readonly Point[] condorLeftDotLocations =
        {
            new Point(482, 361), new Point(539, 361), new Point(510, 361), new Point(348, 361) 
        };

        /// <summary>
        /// Right-hand Condor counterpart of condorLeftDotLocations, with the same four-entry Source
        /// order.
        /// </summary>
        private readonly Point[] condorRightDotLocations =
        {
            new Point(659, 361), new Point(711, 361), new Point(683, 361), new Point(846, 361)
        };

        /// <summary>
        /// Placement tables map a control's Name to its location on the connection image, one table
        /// per layout. They are filled by the Create...TextPlacement methods that
        /// InitializeTextForImage calls.
        /// </summary>
        private readonly Dictionary<string, Point> condorLeftTextLocations = new Dictionary<string, Point>();
        private readonly Dictionary<string, Point> condorLeftTextLocations4Port = new Dictionary<string, Point>();
        private readonly Dictionary<string, Point> condorRightTextLocations = new Dictionary<string, Point>();
        private readonly Dictionary<string, Point> standardTextLocations = new Dictionary<string, Point>();
        private readonly Dictionary<string, Point> standardTextLocations4Port = new Dictionary<string, Point>();

        /// <summary>
        /// Cached option 31 (second source) state. UpdateSrcsforOption31 compares it with the live
        /// configuration to detect a change in simulation mode.
        /// </summary>
        bool isOption31Installed = false;

        /// <summary>
        /// The module captions end with Environment.NewLine, so any text added after them starts on
        /// a new line.
        /// </summary>
        private string condorAuxModuleString = "Aux" + Environment.NewLine + "Module" + Environment.NewLine;
        private string condorMainModuleLeftString = "Module 1" + Environment.NewLine;
        private string condorMainModuleRightString = "Module 2" + Environment.NewLine;

        private int responseGridViewVisibleRowCount = 0;

        /// <summary>
        /// Cleared by SetExternalSrcError(true) and set again by SetExternalSrcError(false), in
        /// step with the Done button's enabled state.
        /// </summary>
        private bool isValidToneSelState = true;
        internal bool CalledFromResponseMenu = false;

        private int SelectedRow = 0;
        private int SelectedCol = 0;
        private bool isLoad = false;
        private IMDSweepModeEnum lastSweepTypeListModeConfigureFor = IMDSweepModeEnum.Spectrum;

        decimal src2Atten = 0;
        decimal src1Atten = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the designer controls are built here. Lists, grid rows and placement tables wait
        /// for InitializeLocalVariables, because those need SystemControl.
        /// </summary>
        public IMDConfig()
        {
            InitializeComponent();
            //set to all responses by default
            isTraceModified[0] = true;
            isTraceModified[1] = true;
            isTraceModified[2] = true;
            isTraceModified[3] = true;
        }

        #endregion

        /// <summary>
        /// Returns false as soon as a visible row that has a trace name has cell 0 unchecked. Rows
        /// with no trace name, and hidden rows, do not count. If a cell read throws, the error is
        /// logged and true is returned, because ret only becomes false just before the break.
        /// </summary>
        bool AllResponsesIncluded()
        {
            bool ret = true;

            try
            {
                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (!((bool)row.Cells[0].Value) && row.Visible &&
                        ((row.Cells["traceNameCol"].Value) != null))
                    {
                        ret = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

            return (ret);
        }

        /// <summary>
        /// Mirror of AllResponsesIncluded: returns false as soon as a visible named row has cell 0
        /// checked. It also returns true if the loop throws.
        /// </summary>
        bool NoResponsesIncluded()
        {
            bool ret = true;

            try
            {
                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (((bool)row.Cells[0].Value) && row.Visible &&
                        ((row.Cells["traceNameCol"].Value) != null))
                    {
                        ret = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

            return (ret);
        }

        /// <summary>
        /// Same scan as AllResponsesIncluded, but over cell 8 (the delete flag). It is true when
        /// every visible named row is marked for deletion.
        /// </summary>
        bool AllResponsesToBeDeleted()
        {
            bool ret = true;

            try
            {
                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (!((bool)row.Cells[8].Value) && row.Visible &&
                        ((row.Cells["traceNameCol"].Value) != null))
                    {
                        ret = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

            return (ret);
        }

        /// <summary>
        /// Returns true only if no visible named row has its delete flag (cell 8) set. An exception
        /// during the scan also yields true.
        /// </summary>
        bool NoResponsesToBeDeleted()
        {
            bool ret = true;

            try
            {
                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (((bool)row.Cells[8].Value) && row.Visible &&
                        ((row.Cells["traceNameCol"].Value) != null))
                    {
                        ret = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
            return (ret);
        }

        /// <summary>
        /// Checks cell 0 of the first row that is visible and has a trace name, then stops. If no
        /// such row exists, nothing changes.
        /// </summary>
        void IncludeFirstVisibleResponse()
        {
            try
            {
                DataGridViewRow firstVisibleResponse = responseGridView.Rows[0];

                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (row.Visible && ((row.Cells["traceNameCol"].Value) != null))
                    {
                        row.Cells[0].Value = true;
                        firstVisibleResponse = row;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Takes no action and has no effect when called.
        /// </summary>
        void HandleCheckBoxALL()
        {
        }

        /// <summary>
        /// Toggles inclusion as a group. If not every response is included, the first visible named
        /// row is forced on and visible rows 1 and up follow the header checkbox. If all are
        /// already included, rows 1 and up are cleared. Row 0 is never written in the else branch,
        /// so it stays included. Example: with rows 0 to 2 visible and all checked, clicking leaves
        /// only row 0 included.
        /// </summary>
        private void CheckBoxAllIncluded_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (AllResponsesIncluded() == false)
                {
                    this.IncludeFirstVisibleResponse();

                    // The loop starts at 1. Row 0 is handled by IncludeFirstVisibleResponse above,
                    // or left as it is in the else branch.
                    for (int i = 1; i < this.responseGridView.RowCount; i++)
                    {
                        if (this.responseGridView.Rows[i].Visible)
                        {
                            this.responseGridView.Rows[i].Cells["ChkIncludeTrace"].Value = this.CheckBoxAllIncluded.Checked;
                        }
                    }
                }
                else
                {
                    for (int i = 1; i < this.responseGridView.RowCount; i++)
                    {
                        if (this.responseGridView.Rows[i].Visible)
                        {
                            this.responseGridView.Rows[i].Cells["ChkIncludeTrace"].Value = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Copies the header delete checkbox to every visible row, row 0 included. Unlike the
        /// include handler it keeps no row back, so all visible responses can be marked for
        /// deletion.
        /// </summary>
        private void CheckBoxDeleteResponseHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.responseGridView.RowCount; i++)
                {
                    if (this.responseGridView.Rows[i].Visible)
                    {
                        this.responseGridView.Rows[i].Cells["ChkDeleteTrace"].Value =
                            this.CheckBoxAllToBeDeleted.Checked;
                        // The Delete button is enabled when the loop touches any visible row,
                        // whether the header was checked or unchecked.
                        ButtonDeleteResponses.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }


        /// <summary>
        /// Shows or hides the six digital filtering controls as one group, so they never appear
        /// partly visible.
        /// </summary>
        public void SetVisibleDigitalFilteringRelatedItems(bool visible)
        {
            TextBoxNumberSamples.Visible = visible;
            CheckBoxUserNumSamples.Visible = visible;
            CheckBoxDFT.Visible = visible;
            LabelFs.Visible = visible;
            TextBoxFs.Visible = visible;
            CheckBoxLogSamples.Visible = visible;
        }

        /// <summary>
        /// Event subscriptions follow the dialog's visibility: SubscribeEvents gets true when shown
        /// and false when hidden. Nothing is done until Channels is set. Errors are logged, not
        /// rethrown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            try
            {
                if (this.Channels != null)
                {
                    this.SubscribeEvents(this.Visible);

                    if (this.Visible)
                    {
                        // The option 31 state is checked again on every show, since in simulation
                        // mode it can change while the dialog is hidden.
                        UpdateSrcsforOption31();
                    }
                }
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Acts only in simulation mode and only when the live option 31 flag differs from the
        /// cached one. Example: cached false, live true leads to InitializeSources, caching true,
        /// then clearing the external source error, since a second internal source no longer needs
        /// an external one.
        /// </summary>
        private void UpdateSrcsforOption31()
        {
            if (((SystemControl.IsSimulationMode) &&
                (isOption31Installed != SystemControl.Configuration.OptionsAvailable.SecondSource_031)))
            {
                InitializeSources();
                
                isOption31Installed = SystemControl.Configuration.OptionsAvailable.SecondSource_031;
                
                if (isOption31Installed) this.SetExternalSrcError(false);
            }
        }

        /// <summary>
        /// Asks SystemControl to query every external source. A failure is logged and swallowed, so
        /// the dialog stays usable with whatever source state it had before.
        /// </summary>
        private void RefreshExtSrcs()
        {
            try
            {
                this.SystemControl.ExternalSrcs.QueryAllSources();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in querying the dsp for external sources", ex);
            }
        }

        /// <summary>
        /// Applies only without option 31, where a second tone needs an external source. It checks
        /// every ExtSrcEnum value and shows the error only if none reports IsOn.
        /// </summary>
        private void CheckExtSrcAvailabilityandSetErrorMsgforSingleSrc()
        {
            if (!isOption31Installed)
            {
                bool sourcesAreOn = false;
                foreach (ExtSrcEnum i in Enum.GetValues(typeof(ExtSrcEnum)))
                {    
                    if (this.SystemControl.ExternalSrcs[i].IsOn)
                    {
                        sourcesAreOn = true;
                        break;
                    }
                }

                SetExternalSrcError(!sourcesAreOn);
            }
        }

        /// <summary>
        /// Keeps three things in step: Done is disabled, the requirement label is shown and
        /// isValidToneSelState is false while the error stands. All three are reversed when it
        /// clears.
        /// </summary>
        private void SetExternalSrcError(bool showError)
        {
            doneButton.Enabled = !showError;
            ExtSrcReqLabel.Visible = showError;

            if (showError)
            {
                externalSrcErrorProvider.SetError(ExtSrcReqLabel,
                    "No external source found! Please connect an external source and 'Refresh Ext Sources'.");
                isValidToneSelState = false;
            }
            else
            {
                isValidToneSelState = true;
                externalSrcErrorProvider.Clear();
                
            }
        }

        /// <summary>
        /// Reads configured Condor switch frequency and updates controls
        /// </summary>
        private void UpdateTextForCondorSwitchFreq()
        {
            // Text comes from the configured switch frequency, for example a value of 50 gives
            // "50GHz".
            string frequency = SystemControl.CondorSrcSwitchedFreqInGHz.ToString() + "GHz";

            // Replace works only while the literal "54GHz" is still in the text. After the first
            // call these labels hold the configured value, so calling again does not change them.
            tone1SVPower54GLabel.Text = tone1SVPower54GLabel.Text.Replace("54GHz", frequency);
            tone1SVPower54GTextBox.TextBoxLabel = tone1SVPower54GTextBox.TextBoxLabel.Replace("54GHz", frequency);
            tone2SVPower54GLabel.Text = tone2SVPower54GLabel.Text.Replace("54GHz", frequency);
            tone2SVPower54GTextBox.TextBoxLabel = tone2SVPower54GTextBox.TextBoxLabel.Replace("54GHz", frequency);
            tone1SweptFreqPower54GLabel.Text = tone1SweptFreqPower54GLabel.Text.Replace("54GHz", frequency);
            tone1SweptFreqPower54GTextBox.TextBoxLabel = tone1SweptFreqPower54GTextBox.TextBoxLabel.Replace("54GHz", frequency);
            tone2SweptFreqPower54GLabel.Text = tone2SweptFreqPower54GLabel.Text.Replace("54GHz", frequency);
            tone2SweptFreqPower54GTextBox.TextBoxLabel = tone2SweptFreqPower54GTextBox.TextBoxLabel.Replace("54GHz", frequency);
        }

        /// <summary>
        /// Must run once: each dictionary and placement table is filled with Add, which throws on a
        /// key already present. It binds the choice lists, sizes the grid to 17 rows showing only
        /// row 0, and adapts the labels to the hardware configuration.
        /// </summary>
        private void InitializeLocalVariables()
        {             
            SetToneSrcExtSrcMapping();
            InitializeTextForImage();
            
            // Caches option 31 here so that UpdateSrcsforOption31 only reacts to a later change.
            isOption31Installed = SystemControl.Configuration.OptionsAvailable.SecondSource_031;
                        
            modeList.Add("Spectrum View", IMDSweepModeEnum.Spectrum);
            modeList.Add("Swept Freq", IMDSweepModeEnum.Frequency);

            BindingSource modeListBinder = new BindingSource();
            // Binding the dictionary through a BindingSource makes the combo list its KeyValuePair
            // entries in insertion order.
            modeListBinder.DataSource = modeList; ;
            IMDModeSel.DataSource = modeListBinder;
            
            sweepList.Add("Freq Sweep(Linear)", SweepTypeEnum.FrequencyLinear);
            sweepList.Add("Seg. Sweep(Freq-Based)", SweepTypeEnum.FrequencySegment);

            BindingSource sweepListBinder = new BindingSource();
            sweepListBinder.DataSource = sweepList;
            ComboBoxSweepTypeSel.DataSource = sweepListBinder;
            // Records that the sweep type list now holds the entries added just above.
            lastSweepTypeListModeConfigureFor = IMDSweepModeEnum.Spectrum;
            
            portList.Add("Port 1", PortNumberEnum.Port1);
            portList.Add("Port 2", PortNumberEnum.Port2);
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                portList.Add("Port 3", PortNumberEnum.Port3);
                portList.Add("Port 4", PortNumberEnum.Port4);
            }
              

            BindingSource portListBinder = new BindingSource();
            portListBinder.DataSource = portList;
            rcvrPortSel.DataSource = portListBinder;

            gainRangingList.Add("Off", ManualGainRangingEnum.Off);
            gainRangingList.Add("Low", ManualGainRangingEnum.Low);
            gainRangingList.Add("Medium", ManualGainRangingEnum.Medium);
            gainRangingList.Add("High", ManualGainRangingEnum.High);              

            BindingSource gainRangingListBinder = new BindingSource();
            gainRangingListBinder.DataSource = gainRangingList;
            gainRangingStateSel.DataSource = gainRangingListBinder;

            // AllowUserToAddRows is turned off before RowCount is set, so the grid holds exactly
            // 17 rows and no extra new row.
            this.responseGridView.AllowUserToAddRows = false;

			this.responseGridView.RowCount = 17;

            // Every row but the first is hidden. The row checks above skip hidden rows, so at
            // start only row 0 counts.
            for (int i = 1; i < this.responseGridView.Rows.Count; i++)
            {
                this.responseGridView.Rows[i].Visible = false;
            }

            responseGridViewVisibleRowCount = 1;
            // Puts the current cell on column 3 of row 0, the only visible row.
            this.responseGridView.CurrentCell = this.responseGridView[3, 0];

            if (SystemControl.Configuration.Is100KSetup) 
            { 
                // Raises the sweep point limit to 100000 only on the 100K setup. Otherwise the
                // text box keeps its designer maximum.
                numPointsTextBox.MaximumVal = (decimal)100000;
            }

            // Runs after the lists are bound so the tone power labels show the configured switch
            // frequency from the start.
            UpdateTextForCondorSwitchFreq();
        }

        /// <summary>
        /// Initializes Image texts
        /// </summary>
        private void InitializeTextForImage()
        {
            // With option 31 both internal source labels go onto the image and the single-source
            // label is hidden. Without it, the reverse.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                ConfigureLabelOnImage(internalSource1Label);
                ConfigureLabelOnImage(internalSource2Label);
                internalSourceSingleLabel.Visible = false;
            }
            else
            {
                ConfigureLabelOnImage(internalSourceSingleLabel);
                internalSource1Label.Visible = false;
                internalSource2Label.Visible = false;
            }

            // ConfigureLabelOnImage reparents the label, which removes it from
            // scrollablePanel.Controls and shifts later controls down one index. The i-- repeats
            // the same index so the next control is not skipped.
            for (int i = 0; i < scrollablePanel.Controls.Count; i++)
            {
                Control control = scrollablePanel.Controls[i];

                // Only labels whose Tag contains "imageText" are moved. A null Tag is excluded
                // first so ToString is never called on null.
                if ((control is Label) && (control.Tag != null) && (control.Tag.ToString().Contains("imageText")))
                {
                    ConfigureLabelOnImage((Label)control);
                    i--;
                }
            }

            // The dots are reparented like the labels, keeping the same on-screen spot by
            // converting to the image box's coordinates. BringToFront keeps them above the image.
            yellowDotImgBox.Parent = currentConnectionImageBox;
            yellowDotImgBox.Location = new Point(yellowDotImgBox.Location.X - currentConnectionImageBox.Location.X,
                yellowDotImgBox.Location.Y - currentConnectionImageBox.Location.Y);
            yellowDotImgBox.BringToFront();

            greenDotImgBox.Parent = currentConnectionImageBox;
            greenDotImgBox.Location = new Point(greenDotImgBox.Location.X - currentConnectionImageBox.Location.X,
                greenDotImgBox.Location.Y - currentConnectionImageBox.Location.Y);
            greenDotImgBox.BringToFront();

            // The placement tables are built after every label has been reparented. They key on
            // control Name, so duplicate names would make Add throw.
            CreateCondorTextPlacement();
            CreateCondorTextPlacement4Port();
            CreateStandardTextPlacement();
            CreateStandardTextPlacement4Port();
        }

        /// <summary>
        /// Configures the label on the image
        /// </summary>
        /// <param name="label">Label to configure on the connection image</param>
        private void ConfigureLabelOnImage(Label label)
        {
            // Converts the position by subtracting the image box's location. For example, a label
            // at (600, 400) with the box at (100, 50) becomes (500, 350) inside the box.
            label.Parent = currentConnectionImageBox;
            label.Location = new Point(label.Location.X - currentConnectionImageBox.Location.X,
                label.Location.Y - currentConnectionImageBox.Location.Y);
            label.BringToFront();
        }

        /// <summary>
        /// Creates Standard locations dictionary
        /// </summary>
        private void CreateStandardTextPlacement()
        {
            // Standard 2-port layout. Each key is a control Name and each value is its location in
            // image coordinates. It covers both external left and right labels, but no Condor
            // module labels.
            standardTextLocations.Add(internalSourcesLabel.Name, new Point(498, 345));
            standardTextLocations.Add(externalSourcesLabel.Name, new Point(304, 345));
            standardTextLocations.Add(internalSource1Label.Name, new Point(522, 364));
            standardTextLocations.Add(internalSource2Label.Name, new Point(579, 364));
            standardTextLocations.Add(internalSourceSingleLabel.Name, new Point(551, 364));
            standardTextLocations.Add(externalSourceSingleLabel.Name, new Point(357, 364));
            standardTextLocations.Add(externalSourceLeftLabel.Name, new Point(330, 364));
            standardTextLocations.Add(externalSourceRightLabel.Name, new Point(383, 364));
            standardTextLocations.Add(externalCombinerLabel.Name, new Point(667, 535));
            standardTextLocations.Add(tone1EffPowerLabel.Name, new Point(731, 345));
            standardTextLocations.Add(tone1EffectivePower.Name, new Point(858, 345));  
            standardTextLocations.Add(tone2EffPowerLabel.Name, new Point(731, 369));
            standardTextLocations.Add(tone2EffectivePower.Name, new Point(858, 369));
        }

        /// <summary>
        /// Creates 4 port Standard locations dictionary
        /// </summary>
        private void CreateStandardTextPlacement4Port()
        {
            // 4-port standard layout. The internal labels sit left of the external ones, matching
            // srcDotLocations4Port. The tone power entries match the 2-port table.
            standardTextLocations4Port.Add(internalSourcesLabel.Name, new Point(380, 330));
            standardTextLocations4Port.Add(externalSourcesLabel.Name, new Point(530, 330));
            standardTextLocations4Port.Add(internalSource1Label.Name, new Point(400, 348));
            standardTextLocations4Port.Add(internalSource2Label.Name, new Point(458, 348));
            standardTextLocations4Port.Add(internalSourceSingleLabel.Name, new Point(428, 348));
            standardTextLocations4Port.Add(externalSourceSingleLabel.Name, new Point(581, 348));
            standardTextLocations4Port.Add(externalSourceLeftLabel.Name, new Point(551, 348));
            standardTextLocations4Port.Add(externalSourceRightLabel.Name, new Point(610, 348));
            standardTextLocations4Port.Add(externalCombinerLabel.Name, new Point(780, 515));
            standardTextLocations4Port.Add(tone1EffPowerLabel.Name, new Point(731, 345));
            standardTextLocations4Port.Add(tone1EffectivePower.Name, new Point(858, 345));
            standardTextLocations4Port.Add(tone2EffPowerLabel.Name, new Point(731, 369));
            standardTextLocations4Port.Add(tone2EffectivePower.Name, new Point(858, 369));
        }

        /// <summary>
        /// Creates condorLeftTextLocations
        /// </summary>
        private void CreateCondorTextPlacement()
        {
            // Left Condor table. It has no entries for externalSourceLeftLabel or
            // externalSourceRightLabel, but adds the two Condor module labels.
            condorLeftTextLocations.Add(internalSourcesLabel.Name, new Point(466, 333));
            condorLeftTextLocations.Add(externalSourcesLabel.Name, new Point(301, 333));
            condorLeftTextLocations.Add(internalSource1Label.Name, new Point(489, 350));
            condorLeftTextLocations.Add(internalSource2Label.Name, new Point(546, 350));
            condorLeftTextLocations.Add(internalSourceSingleLabel.Name, new Point(517, 350));
            condorLeftTextLocations.Add(externalSourceSingleLabel.Name, new Point(355, 350));
            condorLeftTextLocations.Add(externalCombinerLabel.Name, new Point(688, 520));
            condorLeftTextLocations.Add(condorMainModuleLabel.Name, new Point(469, 502));
            condorLeftTextLocations.Add(condorAuxModuleLabel.Name, new Point(550, 532));
            condorLeftTextLocations.Add(tone1EffPowerLabel.Name, new Point(731, 345));
            condorLeftTextLocations.Add(tone1EffectivePower.Name, new Point(858, 345));
            condorLeftTextLocations.Add(tone2EffPowerLabel.Name, new Point(731, 369));
            condorLeftTextLocations.Add(tone2EffectivePower.Name, new Point(859, 369));


            // Right Condor table: a mirror where the combiner and effective power labels move to
            // the left side of the image. It has the same key set as the left table.
            condorRightTextLocations.Add(internalSourcesLabel.Name, new Point(643, 333));
            condorRightTextLocations.Add(externalSourcesLabel.Name, new Point(797, 333));
            condorRightTextLocations.Add(internalSource1Label.Name, new Point(665, 350));
            condorRightTextLocations.Add(internalSource2Label.Name, new Point(718, 350));
            condorRightTextLocations.Add(internalSourceSingleLabel.Name, new Point(690, 350));
            condorRightTextLocations.Add(externalSourceSingleLabel.Name, new Point(853, 350));
            condorRightTextLocations.Add(externalCombinerLabel.Name, new Point(474, 520));
            condorRightTextLocations.Add(condorMainModuleLabel.Name, new Point(703, 502));
            condorRightTextLocations.Add(condorAuxModuleLabel.Name, new Point(628, 532));
            condorRightTextLocations.Add(tone1EffPowerLabel.Name, new Point(352, 345));
            condorRightTextLocations.Add(tone1EffectivePower.Name, new Point(479, 345));
            condorRightTextLocations.Add(tone2EffPowerLabel.Name, new Point(352, 369));
            condorRightTextLocations.Add(tone2EffectivePower.Name, new Point(479, 369));            
        }

        /// <summary>
        /// Creates condorLeftTextLocations for 4 port
        /// </summary>
        private void CreateCondorTextPlacement4Port()
        {
            // 4-port Condor table. It has both external left and right labels but no
            // externalCombinerLabel entry, and it is the only 4-port Condor table.
            condorLeftTextLocations4Port.Add(internalSourcesLabel.Name, new Point(380, 330));
            condorLeftTextLocations4Port.Add(externalSourcesLabel.Name, new Point(530, 330));
            condorLeftTextLocations4Port.Add(internalSource1Label.Name, new Point(400, 348));
            condorLeftTextLocations4Port.Add(internalSource2Label.Name, new Point(458, 348));
            condorLeftTextLocations4Port.Add(internalSourceSingleLabel.Name, new Point(428, 348));
            condorLeftTextLocations4Port.Add(externalSourceSingleLabel.Name, new Point(581, 348));
            condorLeftTextLocations4Port.Add(externalSourceLeftLabel.Name, new Point(551, 348));
            condorLeftTextLocations4Port.Add(externalSourceRightLabel.Name, new Point(610, 348));
            condorLeftTextLocations4Port.Add(condorMainModuleLabel.Name, new Point(665, 538));
            condorLeftTextLocations4Port.Add(condorAuxModuleLabel.Name, new Point(665, 474));
            condorLeftTextLocations4Port.Add(tone1EffPowerLabel.Name, new Point(731, 345));
            condorLeftTextLocations4Port.Add(tone1EffectivePower.Name, new Point(858, 345));
            condorLeftTextLocations4Port.Add(tone2EffPowerLabel.Name, new Point(731, 369));
            condorLeftTextLocations4Port.Add(tone2EffectivePower.Name, new Point(859, 369));
        }
        
        /// <summary>
        /// Chooses between the switched-frequency ("54G") power boxes and the standard ones for
        /// each tone. Condor mode turns on the 54G set for both tones. With option 31 and no
        /// external test set, a tone using an external source goes back to the standard set. For
        /// each tone, the standard controls always take the opposite visibility of the 54G
        /// controls.
        /// </summary>
        private void CheckPowerTextboxVisibility()
        {
            bool isToneVisibleForSrc1 = false;
            bool isToneVisibleForSrc2 = false;

            if (IsInCondorMode())
            {
                isToneVisibleForSrc1 = true;
                isToneVisibleForSrc2 = true;
            }

            // Example: option 31 on, test set off, Condor mode, tone 1 external and tone 2
            // internal. Tone 1 shows the standard boxes and tone 2 shows the 54G boxes.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031 && !(SystemControl.Configuration.IsExternalPortsTestSetOn))
            {
                if (selectedSources[0] == IMDToneSource.ExternalSrc)
                {
                    isToneVisibleForSrc1 = false;
                }
                if (selectedSources[1] == IMDToneSource.ExternalSrc)
                {
                    isToneVisibleForSrc2 = false;
                }
            }

            tone1SVPower54GLabel.Visible = isToneVisibleForSrc1;
            tone1SVPower54GTextBox.Visible = isToneVisibleForSrc1;
            tone2SVPower54GLabel.Visible = isToneVisibleForSrc2;
            tone2SVPower54GTextBox.Visible = isToneVisibleForSrc2;

            tone1SweptFreqPower54GLabel.Visible = isToneVisibleForSrc1;
            tone1SweptFreqPower54GTextBox.Visible = isToneVisibleForSrc1;
            tone2SweptFreqPower54GLabel.Visible = isToneVisibleForSrc2;
            tone2SweptFreqPower54GTextBox.Visible = isToneVisibleForSrc2;


            tone1SVPowerLabel.Visible = !isToneVisibleForSrc1;
            tone1SVPowerTextBox.Visible = !isToneVisibleForSrc1;
            tone2SVPowerLabel.Visible = !isToneVisibleForSrc2;
            tone2SVPowerTextBox.Visible = !isToneVisibleForSrc2;

            tone1SweptFreqPowerLabel.Visible = !isToneVisibleForSrc1;
            tone1SweptFreqPowerTextBox.Visible = !isToneVisibleForSrc1;
            tone2SweptFreqPowerLabel.Visible = !isToneVisibleForSrc2;
            tone2SweptFreqPowerTextBox.Visible = !isToneVisibleForSrc2;

            // Same conditions as above plus Condor mode. For an external-source tone, only the 54G
            // labels are shown again, not their text boxes. They appear beside that tone's
            // standard power box.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031 && !(SystemControl.Configuration.IsExternalPortsTestSetOn) && IsInCondorMode())
            {
                if (selectedSources[0] == IMDToneSource.ExternalSrc) 
                {
                    tone1SVPower54GLabel.Visible = true;
                    tone1SweptFreqPower54GLabel.Visible = true;
                }
                if (selectedSources[1] == IMDToneSource.ExternalSrc) 
                {
                    tone2SVPower54GLabel.Visible = true;
                    tone2SweptFreqPower54GLabel.Visible = true;
                }                
            }
        }

        /// <summary>
        /// True only when the app is in ModBB and the frequency is above the Condor switch point.
        /// Both parts must hold.
        /// </summary>
        private bool IsInCondorMode()
        {
            if (CurrentApp.IsInModBB && IsFrequencyAboveCondorSwitchBreakPoint())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Tells if frequency user entered is updated properly
        /// </summary>
        /// <returns>true if updated</returns>
        private bool IsFrequencyBoxUpdated()
        {
            // Only the frequency boxes of the current mode are checked. Any other mode value falls
            // through to true.
            switch (CurrentMode)
            {
                case IMDSweepModeEnum.Frequency:
                    {
                        // In swept mode, if either the start or stop box is still in editing
                        // state, the value typed there has not been applied yet.
                        if ((sweptFreqCenterFreqStopTextBox.TerminatorPrefix == Terminator.TerminatorPrefix.EditingSVTextBox)
                            || (sweptFreqCenterFreqStartTextBox.TerminatorPrefix == Terminator.TerminatorPrefix.EditingSVTextBox))
                        {
                            return false;
                        }

                        break;
                    }
                case IMDSweepModeEnum.Spectrum:
                    {
                        // Spectrum mode has a single center frequency box to check.
                        if (SVCenterFreqTextBox.TerminatorPrefix == Terminator.TerminatorPrefix.EditingSVTextBox)
                        {
                            return false;
                        }

                        break;
                    }
            }

            return true;
        }
    }
}
