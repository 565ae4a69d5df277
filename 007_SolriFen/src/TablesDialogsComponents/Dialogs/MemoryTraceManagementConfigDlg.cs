/*
 * Presents and edits the memory-trace settings of the active trace: which of 20 memory locations
 * are displayed, which memory feeds memory math, which memory is dominant for marker operations
 * and which for save/recall, and how storing to memory picks a location. The constructor lays out
 * the designer controls and then adds 20 toggle buttons. Each time the dialog becomes visible, it
 * binds to the current application's active trace, hooks that trace's configuration events and
 * copies the configuration into the controls through updateLocalVariables; it unhooks those events
 * when hidden. Edits stay in the buttons and the selection properties until OK writes them back,
 * and Cancel closes without writing. Configuration events raised while the dialog is shown refresh
 * the matching control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class MemoryTraceManagementConfigDlg : BaseDialogControl
    {
        /// <summary>
        /// Set on each subscribe from the current application and null until the dialog has first
        /// become visible, so MemoryConfiguration and every refresh method depend on
        /// SubscribeEvents having run.
        /// </summary>
        private ITrace activeTrace = null;
        /// <summary>
        /// Toggle buttons in creation order; index i is the button for memory (MemoryTraceEnum)i,
        /// the same cast that configBtn_Click and SetToggleButtonLabel use to go from index to
        /// memory.
        /// </summary>
        private ButtonToggle[] btnArray;
        /// <summary>
        /// The same buttons keyed by memory; its entries feed the dominant marker list and
        /// EnableDisabledButtonItem.
        /// </summary>
        private IDictionary<MemoryTraceEnum, ButtonToggle> memoryBtnList;
        /// <summary>
        /// Pending selections changed by the combo boxes and written back only by OK; each starts
        /// at MEM1 and is overwritten from the configuration in updateLocalVariables.
        /// </summary>
        private MemoryTraceEnum memoryMathLocationSelection = MemoryTraceEnum.MEM1;
        /// <summary>
        /// Backing lists for the combo boxes; a SortedList keeps keys in enum order, so a combo
        /// position maps back to a memory through Keys[index] and forward through IndexOfKey.
        /// </summary>
        private SortedList<MemoryTraceEnum, string> memoryMathSelectionList;
        private MemoryTraceEnum dominantMemorySelection = MemoryTraceEnum.MEM1;
        private SortedList<MemoryTraceEnum, string> dominantMarkerSelectionList;
        private MemoryTraceEnum dominantSaveRecallSelection = MemoryTraceEnum.MEM1;
        private SortedList<MemoryTraceEnum, string> dominantSaveRecallSelectionList;
        /// <summary>
        /// Pending store-to-memory mode, set through StoreToMemoryHandling so the radio buttons
        /// follow it.
        /// </summary>
        private StoreToMemorySelectionHandling storeToMemoryHandling;

        public MemoryTraceManagementConfigDlg()
        {
            InitializeComponent();
            // The buttons are added after InitializeComponent because they go into perTraceGrpBox,
            // which the designer code creates.
            AddToggleButtonsToDialog();
        }

        private void AddToggleButtonsToDialog() 
        {
            memoryBtnList = new Dictionary<MemoryTraceEnum, ButtonToggle>();
            // Grid origin inside perTraceGrpBox, below the note and the All Off button.
            int left = 15;
            int top = 65;


            btnArray = new ButtonToggle[20];

            // Lays out 4 buttons per row, 136 apart horizontally and 75 apart vertically. For
            // example, the row break at i = 4 sets left back to 15 and top to 140, so i = 5 sits
            // at left 151, top 140; the five rows have tops 65, 140, 215, 290 and 365.
            for (int i = 0; i < 20; i++)
            {
                ButtonToggle btn = new ButtonToggle();
                btn.BackColor = Color.PaleGreen;
                btn.BackGroundColor = Color.CadetBlue;
                btn.BorderColor = Color.Blue;
                btn.FillRect = false;
                btn.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btn.ImageAlign = ContentAlignment.BottomCenter;
                btn.IsSelected = false;
                btn.TabIndex = i;
                btn.Text = "Display";
                btn.TextAlign = ContentAlignment.BottomCenter;
                btn.ToggleSel1 = "Display";
                btn.ToggleSel2 = "Off";
                btn.ToggleType = GUIEnum.ToggleType.DisplayOff;
                // Every button starts on Display; its real state comes later from
                // UpdateToggleButton.
                btn.ToggleValue = GUIEnum.ToggleSel.Selection1;
                btn.ToolTipText = "";
                btn.UseVisualStyleBackColor = false;
                // The Tag is one-based, while the dictionary key below uses the zero-based index.
                btn.Tag = i + 1;
                btn.Width = 106;
                btn.Height = 44;
                // i % 4 == 0 starts a new row at i = 4, 8, 12 and 16; i = 0 is excluded so the
                // first row keeps top 65.
                if (i != 0 && i % 4 == 0) { left = 15; top += 75; }
                btn.Left = left;
                btn.Top = top;
                // Provisional label; SetToggleButtonLabel later replaces it with the header that
                // can include the source trace.
                btn.TextBoxLabel = String.Format("   Memory {0}", i + 1);
                // Recolours the button whenever its text flips between Display and Off.
                btn.TextChanged += new EventHandler(traceTOBtn_TextChanged);
                btnArray[i] = btn;
                perTraceGrpBox.Controls.Add(btn);
                memoryBtnList.Add((MemoryTraceEnum)i, btnArray[i]);
                left += 136;
            }
        }

        private string GetAppropriateHeaderTitle(MemoryTraceEnum id)
        {
            // Numbers the memory from the enum's integer value plus one, so value 4 gives "Memory
            // 5"; the invariant culture keeps the digits independent of locale.
            return "Memory " + (((int)id) + 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the dominant marker choices from the buttons' current toggle state, not from the
        /// stored Display flags, so toggles not yet committed in this dialog count. Only memories
        /// set to Display are offered. When none are, sel alone is added so the combo still has an
        /// item to bind, and the group box is disabled so it cannot be picked.
        /// </summary>
        private void UpdateDominantMarkerSelectionItems(MemoryTraceEnum sel)
        {
            dominantMarkerSelectionList = new SortedList<MemoryTraceEnum, string>();
            foreach (KeyValuePair<MemoryTraceEnum, ButtonToggle> plvl in memoryBtnList)
            {
                string strValue = GetAppropriateHeaderTitle(plvl.Key);
                if (plvl.Value.ToggleValue == GUIEnum.ToggleSel.Selection1)
                {
                    dominantMarkerSelectionList.Add(plvl.Key, strValue);
                }
            }
            if (dominantMarkerSelectionList.Count >= 1)
            {
                dominantMarkerGrpBox.Enabled = true;
            }
            else
            {
                dominantMarkerSelectionList.Add(sel, GetAppropriateHeaderTitle(sel));
                dominantMarkerGrpBox.Enabled = false;
            }
        }

        private void UpdateDominantMarkerSelectionComboBox(MemoryTraceEnum sel) 
        {
            // Rebuilds, rebinds, then reselects: sel is kept when it is still offered, otherwise
            // index 0 is chosen, which is the lowest-keyed displayed memory. sel is passed in
            // rather than read after binding, because binding may raise SelectedIndexChanged,
            // which rewrites DominantMarkerSelection through
            // DominantMemoryComboBox_SelectedIndexChanged; the final SelectedIndex assignment then
            // sets it to the intended entry.
            UpdateDominantMarkerSelectionItems(sel);
            BindDominantMarkerToSource();
            if (!dominantMarkerSelectionList.ContainsKey(sel))
            {
                DominantMarkerComboBox.SelectedIndex = 0;
            }
            else
            {
                DominantMarkerComboBox.SelectedIndex = dominantMarkerSelectionList.IndexOfKey(sel); 
            }
        }

        private void BindDominantMarkerToSource()
        {
            // A new BindingSource over the SortedList exposes its KeyValuePair entries, so
            // DisplayMember "Value" shows the header text and ValueMember "Key" holds the memory.
            DominantMarkerComboBox.DataSource = new BindingSource(dominantMarkerSelectionList, string.Empty);
            DominantMarkerComboBox.DisplayMember = ("Value");
            DominantMarkerComboBox.ValueMember = ("Key");
        }

        /// <summary>
        /// Unlike the marker list, the save/recall choices include every memory in MemorySetup
        /// regardless of display state.
        /// </summary>
        private void UpdateDominantSaveRecallSelectionItems()
        {
            dominantSaveRecallSelectionList = new SortedList<MemoryTraceEnum, string>();
            foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> plvl in activeTrace.MemoryConfiguration.MemorySetup)
            {
                string strValue = GetAppropriateHeaderTitle(plvl.Key);
                dominantSaveRecallSelectionList.Add(plvl.Key, strValue);
            }
        }

        private void UpdateDominantSaveRecallSelectionComboBox()
        {
            UpdateDominantSaveRecallSelectionItems();
            BindDominantSaveRecallToSource();
            // Selects the configuration's stored save/recall memory rather than the local pending
            // field, so each rebuild shows the stored value.
            DominantSaveRecallComboBox.SelectedIndex = dominantSaveRecallSelectionList.IndexOfKey(activeTrace.MemoryConfiguration.DominantSaveRecallMemory);
        }

        private void BindDominantSaveRecallToSource()
        {
            DominantSaveRecallComboBox.DataSource = new BindingSource(dominantSaveRecallSelectionList, string.Empty);
            DominantSaveRecallComboBox.DisplayMember = ("Value");
            DominantSaveRecallComboBox.ValueMember = ("Key");
        }

        /// <summary>
        /// Memory math choices include every memory, labelled by GetAppropriateHeader so the source
        /// trace and any mismatch marker show in the dropdown.
        /// </summary>
        private void UpdateTraceMathSelectionItems()
        {
            memoryMathSelectionList = new SortedList<MemoryTraceEnum, string>();
            foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> member in activeTrace.MemoryConfiguration.MemorySetup)
            {
                memoryMathSelectionList.Add(member.Key, GetAppropriateHeader(member.Key, member.Value));
            }
        }

        /// <summary>
        /// Builds the label shared by the toggle buttons and the memory math list. Only a memory
        /// holding data (available, and either valid or recalled) gets its source trace number
        /// appended. It also gets "  **" when the source and active traces disagree: one has the
        /// eye diagram on and the other off, or both have it on with different EyeStopIndex. For
        /// example, memory 3 stored from trace 2 with the eye diagram on, viewed from a trace with
        /// it off, reads "Memory 3 (2)  **".
        /// </summary>
        private string GetAppropriateHeader(MemoryTraceEnum key, ITraceMemory m)
        {
            string strValue = GetAppropriateHeaderTitle(key);
            if(m.Memory.MemoryTraceAvailable && (m.Memory.IsMemValidMemory || m.MemoryFormattedRecalled))
            {
                strValue += " (" + m.Memory.TraceNum + ")";
                if (activeTrace.EyeDiagramOn && !CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn ||
                    !activeTrace.EyeDiagramOn && CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn ||
                    (activeTrace.EyeDiagramOn && CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn &&
                       activeTrace.EyeDiagram.EyeStopIndex != CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagram.EyeStopIndex))
                {
                    strValue += "  **";
                } 
            }
            return strValue;
        }

        private void UpdateTraceMathSelectionComboBox()
        {
            UpdateTraceMathSelectionItems();
            BindTraceMathToSource();
            // IndexOfKey uses the configuration's stored trace-math memory; the SelectedIndex
            // assignment then drives MemoryMathComboBox_SelectedIndexChanged.
            MemoryMathComboBox.SelectedIndex = memoryMathSelectionList.IndexOfKey(activeTrace.MemoryConfiguration.MemoryUseForTraceMath);
        }

        private void BindTraceMathToSource()
        {
            MemoryMathComboBox.DataSource = new BindingSource(memoryMathSelectionList, string.Empty);
            MemoryMathComboBox.DisplayMember = ("Value");
            MemoryMathComboBox.ValueMember = ("Key");
        }

        /// <summary>
        /// Ties subscription to visibility: becoming shown subscribes and reloads, becoming hidden
        /// unsubscribes. Nothing happens while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// On subscribe, activeTrace must be assigned before any handler is added, since
        /// MemoryConfiguration reads through it. The unsubscribe branch does not re-read the trace;
        /// it relies on activeTrace still being the trace it subscribed to, because removing a
        /// delegate only takes effect on the same event it was added to.
        /// </summary>
        protected virtual void SubscribeEvents(Boolean subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                activeTrace = CurrentApp.TraceCollection.ActiveTrace;
                MemoryConfiguration.DominantMarkerChangeEvent += 
				 	new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_DominantMarkerChangeEvent);
                MemoryConfiguration.DominantSaveRecallChangeEvent += 
					new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_DominantSaveRecallChangeEvent);
                MemoryConfiguration.StoreToMemoryConfigTypeChangeEvent += 
					new EventHandler<ThreeParamEventArgs<StoreToMemorySelectionHandling>>(MemoryConfiguration_StoreToMemoryConfigTypeChangeEvent);
                MemoryConfiguration.MemoryUseForTraceMathChangeEvent += 
					new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_MemoryUseForTraceMathChangeEvent);
                // Each memory's own display event is hooked so that Display changes made elsewhere
                // update the matching button.
                foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> member in activeTrace.MemoryConfiguration.MemorySetup)
                {
                    member.Value.DisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, MemoryTraceEnum>>(DisplayChangeEvent);
                }
                // Loads the configuration into the controls only after every handler is attached.
                updateLocalVariables();
            }
            else
            {
                MemoryConfiguration.DominantMarkerChangeEvent -= new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_DominantMarkerChangeEvent);
                MemoryConfiguration.DominantSaveRecallChangeEvent -= new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_DominantSaveRecallChangeEvent);
                MemoryConfiguration.StoreToMemoryConfigTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<StoreToMemorySelectionHandling>>(MemoryConfiguration_StoreToMemoryConfigTypeChangeEvent);
                MemoryConfiguration.MemoryUseForTraceMathChangeEvent -= new EventHandler<ThreeParamEventArgs<MemoryTraceEnum>>(MemoryConfiguration_MemoryUseForTraceMathChangeEvent);
                foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> member in activeTrace.MemoryConfiguration.MemorySetup)
                {
                    member.Value.DisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, MemoryTraceEnum>>(DisplayChangeEvent);
                }
            }
        }

        /// <summary>
        /// Arg2 names the memory whose display changed. That memory's button state, label and
        /// enabled state are refreshed from the configuration's current entry; Arg1 is not read.
        /// </summary>
        private void DisplayChangeEvent(object sender, TwoParamEventArgs<bool, MemoryTraceEnum> e)
        {
            MemoryTraceEnum ID = e.Arg2;
            ITraceMemory m = MemoryConfiguration.MemorySetup[ID];
            UpdateToggleButton((int)ID, m);
            EnableDisabledButtonItem(ID, m);
        }

        /// <summary>
        /// Adopts the new memory math choice from the configuration and rebuilds the list so the
        /// combo shows it.
        /// </summary>
        private void MemoryConfiguration_MemoryUseForTraceMathChangeEvent(object sender, ThreeParamEventArgs<MemoryTraceEnum> e)
        {
            MemoryMathLocationSelection = e.ParamValue;
            UpdateTraceMathSelectionComboBox();
        }

        /// <summary>
        /// The setter checks the matching radio button, so no separate refresh is needed.
        /// </summary>
        private void MemoryConfiguration_StoreToMemoryConfigTypeChangeEvent(object sender, ThreeParamEventArgs<StoreToMemorySelectionHandling> e)
        {
            StoreToMemoryHandling = e.ParamValue;
        }

        private void MemoryConfiguration_DominantSaveRecallChangeEvent(object sender, ThreeParamEventArgs<MemoryTraceEnum> e)
        {
            DominantSaveRecallSelection = e.ParamValue;
            UpdateDominantSaveRecallSelectionComboBox();
        }

        /// <summary>
        /// Rebuilds with the new value as sel. If that memory is not set to Display in this dialog,
        /// index 0 is chosen instead, and DominantMarkerSelection ends up as that entry.
        /// </summary>
        private void MemoryConfiguration_DominantMarkerChangeEvent(object sender, ThreeParamEventArgs<MemoryTraceEnum> e)
        {
            DominantMarkerSelection = e.ParamValue;
            UpdateDominantMarkerSelectionComboBox(DominantMarkerSelection);
        }


        /// <summary>
        /// Read through activeTrace on every access, so it follows whichever trace the last
        /// subscribe picked up.
        /// </summary>
        private ITraceMemoryConfiguation MemoryConfiguration { get { return activeTrace.MemoryConfiguration; } }

        private void UpdateTitle() 
        {
            Text = "Memory Trace Configuration" + "(" + activeTrace.TraceNum + ")";
        }

        /// <summary>
        /// Order matters here. The buttons are refreshed first, because the dominant marker list is
        /// built from their toggle states. The pending selections are then copied from the
        /// configuration before the combos are rebuilt around them.
        /// </summary>
        private void updateLocalVariables()
        {
            UpdateTitle();
            foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> m in activeTrace.MemoryConfiguration.MemorySetup)
            {
                UpdateToggleButton((int)m.Key, m.Value);
                EnableDisabledButtonItem(m.Key, m.Value);
            }

            // Each button click rebuilds the dominant marker list, so the list tracks toggles that
            // are not yet committed.
            for (int idx = 0; idx < btnArray.Length; idx++)
            {
                btnArray[idx].ButtonClickedEvent += new EventHandler(MemoryTraceManagementConfigDlg_ButtonClickedEvent);
            }

            DominantMarkerSelection = MemoryConfiguration.DominantMarkerMemory;
            DominantSaveRecallSelection = MemoryConfiguration.DominantSaveRecallMemory;
            MemoryMathLocationSelection = MemoryConfiguration.MemoryUseForTraceMath;
            UpdateTraceMathSelectionComboBox();
            UpdateDominantMarkerSelectionComboBox(DominantMarkerSelection);
            UpdateDominantSaveRecallSelectionComboBox();
            // Set through the property so that the matching radio button is checked.
            StoreToMemoryHandling = MemoryConfiguration.StoreToMemoryConfigType;
            UpdateUseLastSaveMemoryLocationLabel();
            UpdateWarningMessage();
        }

        /// <summary>
        /// Looks only at memories that hold data and computes three flags: whether any comes from a
        /// trace with the eye diagram off, whether any comes from one with it on, and whether any
        /// comes from an eye diagram trace whose EyeParams.Persistence differs from the active
        /// trace's.
        /// </summary>
        private void UpdateWarningMessage()
        {
            bool viewDefaultNonTED = MemoryConfiguration.MemorySetup.Values.Where(traceMem =>
                    traceMem.Memory.MemoryTraceAvailable &&
                    (traceMem.Memory.IsMemValidMemory || traceMem.MemoryFormattedRecalled)).Any(m =>
                        !CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn);

            bool viewDefaultTED = MemoryConfiguration.MemorySetup.Values.Where(traceMem =>
                    traceMem.Memory.MemoryTraceAvailable &&
                    (traceMem.Memory.IsMemValidMemory || traceMem.MemoryFormattedRecalled)).Any(m =>
                        CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn);

            bool viewTEDData = MemoryConfiguration.MemorySetup.Values.Where(traceMem =>
                    traceMem.Memory.MemoryTraceAvailable &&
                    (traceMem.Memory.IsMemValidMemory || traceMem.MemoryFormattedRecalled)).Any(m =>
                        CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn &&
                       (CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagram.EyeParams.Persistence != activeTrace.EyeDiagram.EyeParams.Persistence));
            
            // Cleared first, so when none of the cases below applies the label ends up empty and
            // any earlier warning disappears.
            warningMessage.Text = String.Empty;
            // The cases are checked in order: active eye diagram on with non-eye data and no
            // Persistence mismatch; active eye diagram off with any eye data; active eye diagram
            // on with a Persistence mismatch, split by whether non-eye data is also present. For
            // example, with the active trace's eye diagram on, one memory from a non-eye trace and
            // one eye memory with a different Persistence give the combined message.
            if (activeTrace.EyeDiagramOn && viewDefaultNonTED && !viewTEDData)
            {
                warningMessage.Text = "** Non TED memory data cannot be displayed in a TED trace.";
            }
            else if (!activeTrace.EyeDiagramOn && viewDefaultTED)
            {
                warningMessage.Text = "** TED memory data cannot be displayed in a non TED trace.";
            }
            else if (activeTrace.EyeDiagramOn && viewTEDData)
            {
                if(viewDefaultNonTED)
                {
                    warningMessage.Text = "** Non TED memory data and TED data with different plotting point count cannot be displayed\n    in this TED trace.";                
                }
                else
                {
                    warningMessage.Text = "** TED memory data with different plotting point count cannot be displayed in this TED trace.";                
                }
            }
        }

        private void UpdateUseLastSaveMemoryLocationLabel() 
        {
            // Replaces the designer placeholder text with the configuration's
            // CurrentMemoryLocation in brackets.
            UseLastMemoryLocationLabel.Text = "[" + this.MemoryConfiguration.CurrentMemoryLocation + "]";
        }

        private void MemoryTraceManagementConfigDlg_ButtonClickedEvent(object sender, EventArgs e)
        {
            // Passes the current pending selection, so it is kept while its memory stays displayed
            // and replaced by the first displayed memory once it is toggled off.
            UpdateDominantMarkerSelectionComboBox(DominantMarkerSelection);
        }

        /// <summary>
        /// Enables a button only when its memory holds data from a compatible trace. Compatibility
        /// mirrors the "**" rule in GetAppropriateHeader, except that two eye diagram traces are
        /// compared by EyeParams.Persistence rather than EyeStopIndex. A label can therefore carry
        /// "**" while its button stays enabled, or the reverse.
        /// </summary>
        private void EnableDisabledButtonItem(MemoryTraceEnum key, ITraceMemory m)
        {
            if (m.Memory.MemoryTraceAvailable && (m.Memory.IsMemValidMemory || m.MemoryFormattedRecalled))
            {
                if (activeTrace.EyeDiagramOn && !CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn ||
                    !activeTrace.EyeDiagramOn && CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn ||
                    (activeTrace.EyeDiagramOn && CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagramOn &&
                       activeTrace.EyeDiagram.EyeParams.Persistence != CurrentApp.TraceCollection[m.Memory.TraceNum].EyeDiagram.EyeParams.Persistence))
                {
                    memoryBtnList[key].Enabled = false;
                }
                else
                {
                    memoryBtnList[key].Enabled = true;
                }
            }
            else
            {
                memoryBtnList[key].Enabled = false;
            }
        }

        /// <summary>
        /// Brings one button in line with its memory's stored Display flag and header label.
        /// </summary>
        private void UpdateToggleButton(int id, ITraceMemory m) 
        {
            SetToggleButtonText(id, m.Display);
            SetToggleButtonLabel(id, m);
        }

        private void SetToggleButtonText(int traceIdx, bool isDisplay)
        {
            // Selection1 is Display and Selection2 is Off, matching the ToggleSel1 and ToggleSel2
            // texts set when the button was created.
            if (isDisplay)
                btnArray[traceIdx].ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
				btnArray[traceIdx].ToggleValue = GUIEnum.ToggleSel.Selection2;
        }

        private void SetToggleButtonLabel(int traceIdx, ITraceMemory m) 
        {
            btnArray[traceIdx].TextBoxLabel = GetAppropriateHeader((MemoryTraceEnum)traceIdx, m);

        }

        private void traceTOBtn_TextChanged(object sender, EventArgs e)
        {
            SetToggleButtonBackColor(sender);
        }

        /// <summary>
        /// Any text other than Display or Off leaves the colour unchanged.
        /// </summary>
        private void SetToggleButtonBackColor(object sender)
        {
            if ((sender != null) && sender is ButtonToggle)
            {
                string toggleButtonText = ((ButtonToggle)sender).Text;
                switch (toggleButtonText)
                {
                    case "Display":
                        ((ButtonToggle)sender).BackColor = Color.PaleGreen;
                        break;
                    case "Off":
                        ((ButtonToggle)sender).BackColor = Color.Orange;
                        break;
                }
            }
        }

        #region Event Handlers for Ok/Cancel and Dominant Marker Combo Box

        /// <summary>
        /// Commits the pending state. Each button's toggle becomes the Display flag of memory
        /// (MemoryTraceEnum)i, so MemorySetup is expected to hold all 20 of those keys.
        /// </summary>
        private void configBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ViewTraceEnum prevSetting = activeTrace.ViewTraceMode;
                for (int i = 0; i < 20; i++)
                {
                    if (btnArray[i].ToggleValue == GUIEnum.ToggleSel.Selection1)
                    {
                        MemoryConfiguration.MemorySetup[(MemoryTraceEnum)i].Display = true;
                    }
                    else
                    {
                        MemoryConfiguration.MemorySetup[(MemoryTraceEnum)i].Display = false;
                    }
                }
                // && binds tighter than ||, so this reads: the configuration has a memory
                // available, or (the view was VTOnlyMemory and the memory math location holds a
                // memory). Only then is the view mode captured before the Display writes assigned
                // back to the trace; otherwise ViewTraceMode is not assigned here.
                if (MemoryConfiguration.MemoryTraceAvailable || prevSetting == ViewTraceEnum.VTOnlyMemory && MemoryConfiguration.MemorySetup[MemoryMathLocationSelection].Memory.MemoryTraceAvailable)
                {
                    activeTrace.ViewTraceMode = prevSetting;
                }

                // The four pending selections are written after the Display flags and before
                // Close.
                MemoryConfiguration.MemoryUseForTraceMath = MemoryMathLocationSelection;
                MemoryConfiguration.DominantMarkerMemory = DominantMarkerSelection;
                MemoryConfiguration.DominantSaveRecallMemory = DominantSaveRecallSelection;
                MemoryConfiguration.StoreToMemoryConfigType = StoreToMemoryHandling;
                Close();
            }
            catch (Exception ex)
            {
                // A failure anywhere above skips the remaining writes and Close, leaving the
                // dialog open; the exception is only printed to the console.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on success and on failure alike.
                SendCommit = true;
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closes without writing, so pending toggles and selections are dropped; they are
            // reloaded from the configuration on the next subscribe.
            Close();
        }

        private void MemoryMathComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo position back to a memory through the sorted key list; SelectedIndex
            // assignments made while rebuilding also come through here.
            MemoryMathLocationSelection = memoryMathSelectionList.Keys[MemoryMathComboBox.SelectedIndex];
        }


        private void DominantMemoryComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            DominantMarkerSelection = dominantMarkerSelectionList.Keys[DominantMarkerComboBox.SelectedIndex];
        }

        private void DominantSaveRecallComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            DominantSaveRecallSelection = dominantSaveRecallSelectionList.Keys[DominantSaveRecallComboBox.SelectedIndex];
        }

        /// <summary>
        /// Shared by the three radio buttons. Unchecking also raises this event, so only the newly
        /// checked button is acted on. The switch matches the designer's control names and falls
        /// back to SameLoc.
        /// </summary>
        private void StoreToMemoryUsage_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                switch (radio.Name)
                {
                    case "StoreToMemoryUsePreviousLocationSel":
                        {
                            StoreToMemoryHandling = StoreToMemorySelectionHandling.SameLoc;
                            break;
                        }
                    case "StoreToMemoryShowDialogSel":
                        {
                            StoreToMemoryHandling = StoreToMemorySelectionHandling.ShowDialog;
                            break;
                        }
                    case "StoreToMemoryIncrementSel":
                        {
                            StoreToMemoryHandling = StoreToMemorySelectionHandling.Increment;
                            break;
                        }
                    default:
                        {
                            StoreToMemoryHandling = StoreToMemorySelectionHandling.SameLoc;
                            break;
                        }
                }
            }
        }


        #endregion

        #region Event Handlers for All Off (Form Component)

        /// <summary>
        /// Overload that sets every button at once, skipping null entries.
        /// </summary>
        private void SetToggleButtonText(GUIEnum.ToggleSel selectedText)
        {
            foreach (ButtonToggle toggleButton in btnArray)
            {
                if (toggleButton != null)
                {
                    toggleButton.ToggleValue = selectedText;
                }
            }
        }

        private void AllOffBtn_Click(object sender, EventArgs e)
        {
            // After everything is turned off, the marker list has no displayed memory, so it holds
            // only the current selection and its group box is disabled.
            SetToggleButtonText(GUIEnum.ToggleSel.Selection2);
            UpdateDominantMarkerSelectionComboBox(DominantMarkerSelection);
        }

        #endregion

        #region Public and Private Properties

        /// <summary>
        /// Each selection setter stores the value and invalidates the dialog for repaint; none of
        /// them writes to the configuration.
        /// </summary>
        public MemoryTraceEnum MemoryMathLocationSelection
        {
            get
            {
                return memoryMathLocationSelection;
            }
            set
            {
                memoryMathLocationSelection = value;
                Invalidate();
            }
        }

        public MemoryTraceEnum DominantMarkerSelection
        {
            get
            {
                return dominantMemorySelection;
            }
            set
            {
                dominantMemorySelection = value;
                Invalidate();
            }
        }

        public MemoryTraceEnum DominantSaveRecallSelection
        {
            get
            {
                return dominantSaveRecallSelection;
            }
            set
            {
                dominantSaveRecallSelection = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Besides storing the mode, the setter checks the matching radio button. The Checked guard
        /// matters: checking raises StoreToMemoryUsage_CheckedChanged, which calls this setter
        /// again with the same value, and the guard ends that round because the button is already
        /// checked. Values other than ShowDialog and Increment check the SameLoc button, while the
        /// field keeps the value given.
        /// </summary>
        public StoreToMemorySelectionHandling StoreToMemoryHandling
        {
            get
            {
                return storeToMemoryHandling;
            }
            set
            {
                storeToMemoryHandling = value;
                switch (storeToMemoryHandling)
                {
                    case StoreToMemorySelectionHandling.ShowDialog:
                        {
                            if (!StoreToMemoryShowDialogSel.Checked)
                            {
                                StoreToMemoryShowDialogSel.Checked = true;
                            }
                            break;
                        }
                    case StoreToMemorySelectionHandling.Increment:
                        {
                            if (!StoreToMemoryIncrementSel.Checked)
                            {
                                StoreToMemoryIncrementSel.Checked = true;
                            }
                            break;
                        }
                    case StoreToMemorySelectionHandling.SameLoc:
                    default:
                        {
                            if (!StoreToMemoryUsePreviousLocationSel.Checked)
                            {
                                StoreToMemoryUsePreviousLocationSel.Checked = true;
                            }
                            break;
                        }

                }
            }
        }
        #endregion
    }
}
