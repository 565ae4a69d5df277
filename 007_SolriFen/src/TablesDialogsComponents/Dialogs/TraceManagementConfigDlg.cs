/*
 * Lets the user choose, for each of 16 traces of the active channel's current application, whether
 * it is displayed and which graph-format coupling group it joins, and applies the choices on OK.
 * The constructor builds a grid of toggle buttons and combo boxes, four per row. Whenever the
 * dialog becomes visible, those controls are loaded from TraceCollection. Edits stay in the
 * controls until configBtn_Click writes them back. Array slot i, Tag i+1 and TraceCollection[i]
 * refer to the same trace. The combo boxes react only to arrow keys and list picks, and their text
 * color follows the selected group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Configuration for Trace Management
    /// </summary>
    public class TraceManagementConfigDlg : BaseDialogControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox   perTraceGrpBox;
        private System.Windows.Forms.Button     configBtn;
        private System.Windows.Forms.Button     cancelBtn;
        private System.Windows.Forms.GroupBox   allTraceGrpBox;
        private System.Windows.Forms.Button     oneTraceDisplayBtn;
        private System.Windows.Forms.Button     displayAllBtn;
        private System.Windows.Forms.Button     uncoupleAllBtn;
        /// <summary>
        /// Loop bound used when applying settings; the arrays in AddToggleButtonsToDialog are sized
        /// with a literal 16, so the two must stay equal.
        /// </summary>
        const int                       NUM_TRACES = 16;
        /// <summary>
        /// One toggle per trace, index 0 for trace 1; Selection1 means Display and Selection2 means
        /// Off.
        /// </summary>
        ButtonToggle[]                  btnArray;
        /// <summary>
        /// One coupling combo per trace, parallel to btnArray; item index 0, 1 and 2 map to
        /// Uncoupled, CoupledGrpA and CoupledGrpB.
        /// </summary>
        ComboBox[]                      cmbBoxArray;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceManagementConfigDlg()
        {
            // Must run first, because AddToggleButtonsToDialog adds its controls into
            // perTraceGrpBox, which is created here.
            InitializeComponent();
            AddToggleButtonsToDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls at absolute positions inside the base class's
        /// scrollablePanel: the per-trace group box (left empty here), the three "Set to" bulk
        /// buttons, and OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.perTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.allTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.uncoupleAllBtn = new System.Windows.Forms.Button();
            this.displayAllBtn = new System.Windows.Forms.Button();
            this.oneTraceDisplayBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.configBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.allTraceGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.configBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.allTraceGrpBox);
            this.scrollablePanel.Controls.Add(this.perTraceGrpBox);
            this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
            this.scrollablePanel.Size = new System.Drawing.Size(594, 524);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(595, 523);
            this.toolStripContainer.Size = new System.Drawing.Size(595, 523);
            // 
            // perTraceGrpBox
            // 
            this.perTraceGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.perTraceGrpBox.Location = new System.Drawing.Point(18, 15);
            this.perTraceGrpBox.Name = "perTraceGrpBox";
            this.perTraceGrpBox.Size = new System.Drawing.Size(558, 417);
            this.perTraceGrpBox.TabIndex = 5;
            this.perTraceGrpBox.TabStop = false;
            this.perTraceGrpBox.Text = "Select Display or Off for each trace (At least one trace must be displayed).\nSelect Graph Format Group coupling for each trace using pull-down.";
            // 
            // allTraceGrpBox
            // 
            this.allTraceGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.allTraceGrpBox.Controls.Add(this.uncoupleAllBtn);
            this.allTraceGrpBox.Controls.Add(this.displayAllBtn);
            this.allTraceGrpBox.Controls.Add(this.oneTraceDisplayBtn);
            this.allTraceGrpBox.Location = new System.Drawing.Point(18, 436);
            this.allTraceGrpBox.Name = "allTraceGrpBox";
            this.allTraceGrpBox.Size = new System.Drawing.Size(358, 73);
            this.allTraceGrpBox.TabIndex = 16;
            this.allTraceGrpBox.TabStop = false;
            this.allTraceGrpBox.Text = "Set to";
            // 
            // uncoupleAllBtn
            // 
            this.uncoupleAllBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uncoupleAllBtn.Location = new System.Drawing.Point(239, 19);
            this.uncoupleAllBtn.Name = "uncoupleAllBtn";
            this.uncoupleAllBtn.Size = new System.Drawing.Size(103, 44);
            this.uncoupleAllBtn.TabIndex = 18;
            this.uncoupleAllBtn.Text = "Uncouple All";
            this.uncoupleAllBtn.UseVisualStyleBackColor = true;
            this.uncoupleAllBtn.Click += new System.EventHandler(this.uncoupleAllBtn_Click);
            // 
            // displayAllBtn
            // 
            this.displayAllBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.displayAllBtn.Location = new System.Drawing.Point(15, 19);
            this.displayAllBtn.Name = "displayAllBtn";
            this.displayAllBtn.Size = new System.Drawing.Size(103, 44);
            this.displayAllBtn.TabIndex = 16;
            this.displayAllBtn.Text = "Display All";
            this.displayAllBtn.UseVisualStyleBackColor = true;
            this.displayAllBtn.Click += new System.EventHandler(this.displayAllBtn_Click);
            // 
            // oneTraceDisplayBtn
            // 
            this.oneTraceDisplayBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.oneTraceDisplayBtn.Location = new System.Drawing.Point(128, 19);
            this.oneTraceDisplayBtn.Name = "oneTraceDisplayBtn";
            this.oneTraceDisplayBtn.Size = new System.Drawing.Size(103, 44);
            this.oneTraceDisplayBtn.TabIndex = 17;
            this.oneTraceDisplayBtn.Text = "Display Trace 1 Only";
            this.oneTraceDisplayBtn.UseVisualStyleBackColor = true;
            this.oneTraceDisplayBtn.Click += new System.EventHandler(this.oneTraceDisplayBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cancelBtn.Location = new System.Drawing.Point(491, 460);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(85, 35);
            this.cancelBtn.TabIndex = 19;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // configBtn
            // 
            this.configBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.configBtn.Location = new System.Drawing.Point(399, 460);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(85, 35);
            this.configBtn.TabIndex = 18;
            this.configBtn.Text = "OK";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            // 
            // TraceManagementConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(595, 523);
            this.Name = "TraceManagementConfigDlg";
            this.Text = "Trace Management Configuration";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.allTraceGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the per-trace grid in perTraceGrpBox. Both controls move 136 pixels right per
        /// trace; at i = 4, 8 and 12, x returns to 15 and y drops 100. So trace 1 gets its button
        /// at (15, 35) and its combo at (15, 80), just below the 44-pixel-high button, while trace
        /// 16 ends at (423, 335) and (423, 380).
        /// </summary>
        private void AddToggleButtonsToDialog()
        {
            int lx    = 15;
            int ly    = 35;
            int lxc   = 15;
            int lyc   = 80;

            btnArray    = new ButtonToggle[16];
            cmbBoxArray = new ComboBox[16];
            for (int i = 0; i < 16; i++)
            {
                ButtonToggle cpnt = new ButtonToggle();
                cpnt.BackColor = System.Drawing.Color.PaleGreen;
                cpnt.BackGroundColor = System.Drawing.Color.CadetBlue;
                cpnt.BorderColor = System.Drawing.Color.Blue;
                cpnt.FillRect = false;
                cpnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
                cpnt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
                cpnt.IsSelected = false;
                cpnt.TabIndex = i;
                cpnt.Text = "Display";
                cpnt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                cpnt.ToggleSel1 = "Display";
                cpnt.ToggleSel2 = "Off";
                // Every toggle starts as Display; the real values are loaded by
                // UpdateLocalVariables when the dialog is shown.
                cpnt.ToggleType = GUIEnum.ToggleType.DisplayOff;
                cpnt.ToggleValue = GUIEnum.ToggleSel.Selection1;
                cpnt.ToolTipText = "";
                cpnt.UseVisualStyleBackColor = false;
                // Tag holds the 1-based trace number, while the array index stays 0-based.
                cpnt.Tag = (i + 1);
                cpnt.Width = 106;
                cpnt.Height = 44;

                ComboBox cmb = new ComboBox();
                // DropDown style leaves the text editable, which is why the KeyPress and KeyDown
                // handlers below block typing.
                cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                cmb.FormattingEnabled = true;
                cmb.Items.AddRange(new object[] { "Uncoupled", "Coupled A", "Coupled B"});
                cmb.Name = "traceCouplingSelectionCombo";
                cmb.Size = new System.Drawing.Size(107, 21);
                // Starts at Uncoupled, matching the Green fore color set two lines later.
                cmb.SelectedIndex = 0;
                cmb.BackColor = System.Drawing.SystemColors.ControlLight;
                cmb.ForeColor = System.Drawing.Color.Green;
                cmb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Start a new row after every fourth trace, but not before the first.
                if ((i != 0) && ((i % 4) == 0))
                {
                    lx   = 15;
                    ly  += 100;
                    lxc  = 15;
                    lyc += 100;
                }

                cpnt.Left = lx;
                cpnt.Top = ly;
                cmb.Location = new Point(lxc, lyc);


                cpnt.TextBoxLabel = string.Format("   Trace {0}", (i + 1));
                // Recolors the button each time its text flips between Display and Off.
                cpnt.TextChanged +=     new EventHandler(traceTOBtn_TextChanged);
                cmb.DropDown +=         new EventHandler(traceCouplingCombo_DropDown);
                cmb.DropDownClosed +=   new EventHandler(traceCouplingCombo_DropDownClosed);
                cmb.KeyPress +=         new KeyPressEventHandler(traceCouplingCombo_KeyPress);
                cmb.MouseWheel +=       new MouseEventHandler(traceCouplingCombo_MouseWheel);
                cmb.KeyDown +=          new KeyEventHandler(traceCouplingCombo_KeyDown);
                cmb.TextChanged +=      new EventHandler(traceCouplingCombo_TextChanged);

                btnArray[i]     = cpnt;
                perTraceGrpBox.Controls.Add(btnArray[i]);
                cmbBoxArray[i]  = cmb;
                perTraceGrpBox.Controls.Add(cmbBoxArray[i]);
                lx  += 136;
                lxc += 136;
            }
        }

        /// <summary>
        /// Event handler for when Visible property changed
        /// </summary>
        /// <param name="e">N/A</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Channels may be null before the dialog is tied to a channel; in that case nothing is
            // loaded.
            if (Channels != null)
            {
                // Becoming visible refreshes the controls from the model; becoming hidden does
                // nothing, since SubscribeEvents acts only on true.
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Subscribe/UnSubscribe events
        /// </summary>
        /// <param name="subscribe">True / False</param>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)      // Subscribe events
            {
                // CurrentApp is refreshed before loading, so it matches the application whose
                // traces are shown.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                UpdateLocalVariables();
            }
        }

        /// <summary>
        /// to update the display property of each trace: can be display or not display.
        /// </summary>
        private void UpdateLocalVariables()
        {
            // TraceNum is used directly as the array index, so every trace number must lie in
            // 0..15. Only the controls are updated here; the model is only read.
            foreach (ITrace tcs in Channels.ActiveChannel.CurrentApplication.TraceCollection)
            {
                SetTogglebuttonText          ((int)tcs.TraceNum, tcs.IsDisplay);
                PopulateTraceCouplingComboBox((int)tcs.TraceNum, tcs.TraceCouplingGroup);
            }
        }

        /// <summary>
        /// Populate the trace coupling combo box
        /// </summary>
        /// <param name="traceIdx">trace index</param>
        private void PopulateTraceCouplingComboBox(int traceIdx, GraphFormatCouplingGroup couplingGroup)
        {
            // Any other group value leaves the combo at its previous selection and color.
            switch (couplingGroup)
            {
                case GraphFormatCouplingGroup.Uncoupled:   
                    cmbBoxArray[traceIdx].SelectedIndex  = 0;
                    cmbBoxArray[traceIdx].ForeColor = Color.Green;
                    break;
                case GraphFormatCouplingGroup.CoupledGrpA: 
                    cmbBoxArray[traceIdx].SelectedIndex = 1;
                    cmbBoxArray[traceIdx].ForeColor = Color.Blue;
                    break;
                case GraphFormatCouplingGroup.CoupledGrpB: 
                    cmbBoxArray[traceIdx].SelectedIndex = 2;
                    cmbBoxArray[traceIdx].ForeColor = Color.Crimson;
                    break;
            }
        }

        /// <summary>
        /// Set Description and Font color to Display or Off mode.
        /// </summary>
        /// <param name="traceIdx">trace index</param>
        /// <param name="isDisplay">trace status</param>
        private void SetTogglebuttonText(int traceIdx, bool isDisplay)
        {
            // Only ToggleValue is set here; the back color changes through traceTOBtn_TextChanged
            // when the button's text changes.
            btnArray[traceIdx].ToggleValue = isDisplay ? GUIEnum.ToggleSel.Selection1 : GUIEnum.ToggleSel.Selection2;
        }

        /// <summary>
        /// Called when text changed.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void traceTOBtn_TextChanged(object sender, EventArgs e)
        {
            SetToggleButtonBackColor(sender);
        }

        /// <summary>
        /// Set backcolor of toggle control.
        /// </summary>
        private void SetToggleButtonBackColor(object sender)
        {
            // Texts other than Display and Off leave the color as it is.
            if (sender != null && sender is ButtonToggle)
            {
                string toggleTxt = ((ButtonToggle)sender).Text;
                switch (toggleTxt)
                {
                    case "Display":
                        ((ButtonToggle)sender).BackColor = System.Drawing.Color.PaleGreen;
                        break;
                    case "Off":
                        ((ButtonToggle)sender).BackColor = System.Drawing.Color.Orange;
                        break;
                }

            }
        }

        /// <summary>
        /// Set Toggle button display to 'Display' or 'Off'. 
        /// </summary>
        private void SetToggleButtonText(GUIEnum.ToggleSel selectedText)
        {
            // Touches only the controls; TraceCollection changes only when OK is clicked.
            foreach (ButtonToggle button in btnArray)
            {
                button.ToggleValue = selectedText;
            }
        }

        /// <summary>
        /// Button to display all traces
        /// </summary>
        /// <param name="sender">Sender that issues event</param>
        /// <param name="e">N/A</param>
        private void displayAllBtn_Click(object sender, EventArgs e)
        {
            /* Change all traces to display. */
            SetToggleButtonText(GUIEnum.ToggleSel.Selection1);
        }

        /// <summary>
        /// Button to display 1 trace only
        /// </summary>
        /// <param name="sender">Sender that issues event</param>
        /// <param name="e">N/A</param>
        private void oneTraceDisplayBtn_Click(object sender, EventArgs e)
        {
            /* Change all traces to Off, and set Trace1 to display. */
            SetToggleButtonText     (GUIEnum.ToggleSel.Selection2);
            // Set after the bulk Off, so trace 1 ends up as the single displayed trace.
            btnArray[0].ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// Set the trace coupling group
        /// </summary>
        /// <param name="indx">trace index</param>
        private void SetTraceCouplingGroup(int indx)
        {
            // Maps the combo's selected index to the group on TraceCollection[indx]. An index
            // outside 0..2, such as -1 when nothing is selected, leaves the trace's group
            // unchanged.
            switch (cmbBoxArray[indx].SelectedIndex)
            {
                case 0:
                    Channels.ActiveChannel.CurrentApplication.TraceCollection[indx].TraceCouplingGroup = GraphFormatCouplingGroup.Uncoupled;
                    break;
                case 1:
                    Channels.ActiveChannel.CurrentApplication.TraceCollection[indx].TraceCouplingGroup = GraphFormatCouplingGroup.CoupledGrpA;
                    break;
                case 2:
                    Channels.ActiveChannel.CurrentApplication.TraceCollection[indx].TraceCouplingGroup = GraphFormatCouplingGroup.CoupledGrpB;
                    break;
            }
        }

        /// <summary>
        /// Click event handler -- TRACE Config > Trace Manage > OK
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void configBtn_Click(object sender, EventArgs e)
        {
            // Writes the display flag and coupling group of all 16 traces, enforces at least one
            // displayed trace, then notifies and closes. Any exception is written to the console
            // and skips the remaining steps, including Close. Whatever was already written stays
            // written, and SendCommit is set in both cases.
            try
            {
                int     traceCount = 0;

                for (int i = 0; i < NUM_TRACES; i++)
                {
                    // Counts displayed traces; for example, 3 toggles left on Display give
                    // NumberOfDisplayTrace 3.
                    if (btnArray[i].ToggleValue == GUIEnum.ToggleSel.Selection1)
                    {
                        Channels.ActiveChannel.CurrentApplication.TraceCollection[i].IsDisplay = true;
                        traceCount++;
                    }
                    else
                    {
                        Channels.ActiveChannel.CurrentApplication.TraceCollection[i].IsDisplay = false;
                    }
                    SetTraceCouplingGroup(i);
                }

                // If all 16 are Off, trace 1 is forced on in both the button and the model and the
                // count becomes 1. This keeps the rule stated in the group box caption.
                if (traceCount == 0)
                {
                    btnArray[0].ToggleValue     = GUIEnum.ToggleSel.Selection1;
                    Channels.ActiveChannel.CurrentApplication.TraceCollection[0].IsDisplay = true;
                    traceCount                  = 1;
                }

                // Receives btnArray after the zero-count correction, so it sees the final display
                // states.
                DetachActiveChannel.           Instance.DetachedFormsConfigureDisplayTrace(Channels.ActiveChannel.ChannelNumber, btnArray);
                // Runs after the loop has set every trace's coupling group.
                Channels.ActiveChannel.CurrentApplication.TraceCollection.ResetGraphSettingsBasedOnCoupling(null);
                Channels.ActiveChannel.CurrentApplication.TraceCollection.NumberOfDisplayTrace = traceCount;
                Close();
            }
            catch (Exception f)
            {
                Console.WriteLine(f.Message);
            }
            finally
            {
                // Runs whether or not the apply succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Click event handler -- TRACE Config > Trace Manage > Cancel
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back. If the dialog is shown again, the controls are
            // reloaded from the model.
            Close();
        }


        /// <summary>
        /// Combo box drop down closed event handler
        /// </summary>
        /// <param name="sender">Combo box</param>
        /// <param name="e">N/A</param>
        private void traceCouplingCombo_DropDownClosed(object sender, EventArgs e)
        {
            SetTraceCouplingTextForeColor(sender);
        }

        /// <summary>
        /// Colors the combo text by its selected item, using the same green, blue and crimson
        /// scheme as PopulateTraceCouplingComboBox and the initial setup.
        /// </summary>
        private static void SetTraceCouplingTextForeColor(object sender)
        {
            if (sender != null && sender is ComboBox)
            {
                string txt = ((ComboBox)sender).SelectedItem.ToString();
                switch (txt)
                {
                    case "Uncoupled":
                        ((ComboBox)sender).ForeColor = Color.Green;
                        break;
                    case "Coupled A":
                        ((ComboBox)sender).ForeColor = Color.Blue;
                        break;
                    case "Coupled B":
                        ((ComboBox)sender).ForeColor = Color.Crimson;
                        break;
                }
            }
        }

        /// <summary>
        /// Combo box drop down event handler
        /// </summary>
        /// <param name="sender">Combo box</param>
        /// <param name="e">N/A</param>
        private void traceCouplingCombo_DropDown(object sender, EventArgs e)
        {
            // While the list is open, the text uses the default control color; DropDownClosed
            // restores the group color.
            if (sender != null && sender is ComboBox)
            {
                ((ComboBox)sender).ForeColor = SystemColors.ControlText;
            }
        }

        private void traceCouplingCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so typing does not edit the combo's text.
            e.Handled = true;
        }

        private void traceCouplingCombo_MouseWheel(object sender, MouseEventArgs e)
        {
            // WinForms delivers wheel events as HandledMouseEventArgs. Marking one handled while
            // the list is closed stops wheel scrolling over the dialog from changing a trace's
            // group; with the list open, the wheel scrolls the list normally.
            if (sender != null && sender is ComboBox && ((ComboBox)sender).DroppedDown == false)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Resets only the combos and their colors; the groups are applied to traces on OK.
        /// </summary>
        private void uncoupleAllBtn_Click(object sender, EventArgs e)
        {
            foreach (ComboBox cmb in cmbBoxArray)
            {
                cmb.SelectedIndex = 0;
                cmb.ForeColor = Color.Green;
            }        
        }

        /// <summary>
        /// Called when key is pressed.
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">N/A</param>
        private void traceCouplingCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down pass through so the arrow keys can still step through the three groups;
            // every other key is marked handled.
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    break;
                default:
                    e.Handled = true;
                    break;
            }

        }

        /// <summary>
        /// Called when text in ComboBox changed.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void traceCouplingCombo_TextChanged(object sender, EventArgs e)
        {
            // Keeps the color in step with selection changes that do not go through
            // DropDownClosed, such as arrow-key steps.
            SetTraceCouplingTextForeColor(sender);
        }


    }
}
