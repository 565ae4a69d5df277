/*
 * A Windows Forms dialog that collects settings for loading a file used in trace math. It binds to
 * the active channel's power sweep object, copies that object's settings into the controls, and
 * stays subscribed to its change events while visible. On OK it writes the controls back into the
 * object, calls LoadFile, and reports the result. Success or the ErrorLineFound warning switches
 * the active trace's trace math data mode to File. Cancel clears the object's FileName. Visibility
 * changes and active channel changes drive the binding, so the dialog works only once Channels is
 * set and the dialog has been shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Inherits Channels, scrollablePanel and toolStripContainer from BaseDialogControl; the
    /// designer code below places every control inside scrollablePanel.
    /// </summary>
    public class TraceMathFileLoaderDlg : BaseDialogControl
    {
        /// <summary>
        /// The active channel's power sweep object, replaced on each SubscribeEvents(true). OK,
        /// Cancel, the change handlers and UpdateLocalVariables all read or write it. It stays null
        /// until the dialog first becomes visible with Channels set.
        /// </summary>
        private AC_MiddleTierPublic.IPowerSweepEde powSweepEde;
        
        public TraceMathFileLoaderDlg()
        {
            // Builds the controls with their designer defaults (Comma, Power out and phase,
            // Relative, Power In, normalization on); UpdateLocalVariables overwrites these once
            // the dialog is shown.
            InitializeComponent();
        }
        //----------------------------------------------------------------------------
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Clearing FileName on the shared object means a cancelled dialog leaves no file
            // selected there; no other setting is written back.
            powSweepEde.FileName = string.Empty;
            this.Close();
        }
        //----------------------------------------------------------------------------
        private void okBtn_Click(object sender, EventArgs e)
        {
            // The dialog stays open when UpdateMTVariables returns false, so the user can correct
            // a bad alignment value or file and press OK again.
            if (UpdateMTVariables())
                this.Close();
        }
        //----------------------------------------------------------------------------
        private void AbsoluteRdBtn_CheckedChanged(object sender, EventArgs e)
        {
            // The alignment point values are read only in Relative mode, so their group box is
            // disabled for Absolute. This handler also runs when Relative is picked, because
            // checking one radio button in a group box unchecks the other and raises its
            // CheckedChanged.
            if (AbsoluteRdBtn.Checked)
                AlignPntSelGrpBx.Enabled = false;
            else
                AlignPntSelGrpBx.Enabled = true;
        }
        //---------------------------------------------------------------------------
        private void UpdateLocalVariables()
        {
            // Any delimiter other than Comma is shown as Tab.
            if (powSweepEde.Delimiter == AC_MiddleTierPublic.MTEnum.DelimiterEnum.Comma)
                CommaRdBtn.Checked = true;
            else
                TabRdBtn.Checked = true;

            SetAlignMethod(powSweepEde.AlignMethod);
            SetFileFormat(powSweepEde.FileValueFormat);
            
            // ToString uses the current culture, matching the double.TryParse in
            // SetRelativeParams, so an unedited value parses back to the same number.
            txtMeasValue.Text = powSweepEde.AlignPointMeasVal.ToString();
            txtFileValue.Text = powSweepEde.AlignPointFileVal.ToString();

            if (powSweepEde.IsPowerInSelected)
                PowerInRdBtn.Checked = true;
            else
                PowerOutRdBtn.Checked = true;

            chkNormalization.Checked = powSweepEde.IsNormOn;
        }
        //---------------------------------------------------------------------------
        private bool UpdateMTVariables()
        {
            // Returns true on Success and on ErrorLineFound, and false on any other error code or
            // any exception.
            bool retVal = true;
            
            try
            {
                // Every setting is written before LoadFile at the end, so the load uses the values
                // chosen in the dialog.
                if (CommaRdBtn.Checked)
                    powSweepEde.Delimiter = AC_MiddleTierPublic.MTEnum.DelimiterEnum.Comma;
                else
                    powSweepEde.Delimiter = AC_MiddleTierPublic.MTEnum.DelimiterEnum.Tab;

                if (AbsoluteRdBtn.Checked)
                {
                    powSweepEde.AlignMethod = AC_MiddleTierPublic.MTEnum.AlignmentMethod.Absolute;
                    
                }
                else
                {
                    powSweepEde.AlignMethod = AC_MiddleTierPublic.MTEnum.AlignmentMethod.Relative;
                    // May throw on bad text; by then Delimiter and AlignMethod are already
                    // written, but the format and normalization are not, and LoadFile is skipped.
                    SetRelativeParams();
                }

                // If none of the four format buttons is checked, FileValueFormat keeps its
                // previous value.
                if (LogMagRdBtn.Checked)
                    powSweepEde.FileValueFormat = AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.Log_Mag_and_Phase;
                else if (LinMagRdBtn.Checked)
                    powSweepEde.FileValueFormat = AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.Lin_Mag_and_phase;
                else if (RealImgRdBtn.Checked)
                    powSweepEde.FileValueFormat = AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.RealAndImag;
                else if (PowOutPhaseRdBtn.Checked)
                    powSweepEde.FileValueFormat = AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.PowerOut_And_Phase;

                powSweepEde.IsNormOn = chkNormalization.Checked;

                AC_MiddleTierPublic.IPowerSweepEdeMsg errorMsg = powSweepEde.LoadFile();

                // Any non-Success code gets a message box. ErrorLineFound shows only a warning and
                // still counts as success.
                if (errorMsg.ErrorCode != AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.Success)
                {
                    DisplayErrorMessage(errorMsg);

                    if (errorMsg.ErrorCode != AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.ErrorLineFound)
                        retVal = false;
                }


                // The trace math data mode switches to File only when data was loaded, either
                // cleanly or with the ErrorLineFound warning.
                if (errorMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.Success ||
                    errorMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.ErrorLineFound)
                {
                    Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.TraceMath.
                        TraceMathDataMode = AC_MiddleTierPublic.MTEnum.TraceMathDataModeEnum.File;
                }
            }
            catch (Exception exp)
            {
                // Catches the parse failures thrown by SetRelativeParams and any exception from
                // the middle tier, shows its message and keeps the dialog open.
                retVal = false;
                MessageBox.Show(exp.Message, "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------
        private void DisplayErrorMessage(AC_MiddleTierPublic.IPowerSweepEdeMsg errorMsg)
        {
            // Success and any code not listed here show nothing.
            switch (errorMsg.ErrorCode)
            {
                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.ErrorLineFound:
                    MessageBox.Show("Extrapolation process is used.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.Fail:

                    MessageBox.Show("Failed to load input file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.FileNotFound:
                    MessageBox.Show("Invalid input file: File not found.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.FileReadError:
                    MessageBox.Show("Invalid input file: File read error.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.NoValidDataPoints:
                    MessageBox.Show("Invalid input file: No valid data found in file.\n A " +
                        "valid data line should contain 3 double values delimited by the given delimiter.", 
                        "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.InvalidFileSyntax:
                    string errorStr = string.Format("Invalid input file: \n Check delimiter, number of sections and values in line {0}.",
                        errorMsg.ErrorValue.ToString());
                    MessageBox.Show(errorStr, "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;

                case AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum.FilePowerRangeNotCovered:
                    MessageBox.Show("Power range in selected file should overlap with " +
                        "the current power sweep range.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;
            }
        }
        //---------------------------------------------------------------------------
        private void SetRelativeParams()
        {
            // Power in/out is stored before either value is parsed, so it is kept even when a
            // parse below fails.
            powSweepEde.IsPowerInSelected = PowerInRdBtn.Checked;

            double result;

            // For example, "-10.5" in a culture that uses '.' as the decimal mark is stored as
            // -10.5. An empty or non-numeric box throws, and UpdateMTVariables shows the exception
            // text.
            if (double.TryParse(txtMeasValue.Text, out result))
                powSweepEde.AlignPointMeasVal = result;
            else
                throw new Exception("Selected measurement value for alignment is not valid.");

            if (double.TryParse(txtFileValue.Text, out result))
                powSweepEde.AlignPointFileVal = result;
            else
                throw new Exception("Selected file value for alignment is not valid.");
        }
        //---------------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Showing the dialog binds and subscribes, and hiding it unsubscribes. While Channels
            // is null neither happens.
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }
        //---------------------------------------------------------------------------
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // Reads the current active channel's object on every subscribe, then refreshes the
                // controls before hooking events so they start in sync.
                powSweepEde = Channels.ActiveChannel.PowerSweepEde;
                UpdateLocalVariables();

                powSweepEde.DelimiterChangeEvent += new EventHandler(powSweepEde_DelimiterChangeEvent);
                powSweepEde.FileValueFormatChangeEvent += new EventHandler(powSweepEde_FileValueFormatChangeEvent);
                powSweepEde.AlignMethodChangeEvent += new EventHandler(powSweepEde_AlignMethodChangeEvent);
                powSweepEde.AlignPointFileValChangeEvent += new EventHandler(powSweepEde_AlignPointFileValChangeEvent);
                powSweepEde.AlignPointMeasValChangeEvent += new EventHandler(powSweepEde_AlignPointMeasValChangeEvent);
                powSweepEde.IsPowerInSelectedChangeEvent += new EventHandler(powSweepEde_IsPowerInSelectedChangeEvent);
                powSweepEde.IsNormOnChangeEvent += new EventHandler(powSweepEde_IsNormOnChangeEvent);
                Channels.ActiveChannelChangeEvent += new EventHandler(Channels_ActiveChannelChangeEvent);
            }
            else
            {

                // Removal with a new delegate instance works because delegates compare equal when
                // target and method match. This branch assumes a prior subscribe has set
                // powSweepEde.
                powSweepEde.DelimiterChangeEvent -= new EventHandler(powSweepEde_DelimiterChangeEvent);
                powSweepEde.FileValueFormatChangeEvent -= new EventHandler(powSweepEde_FileValueFormatChangeEvent);
                powSweepEde.AlignMethodChangeEvent -= new EventHandler(powSweepEde_AlignMethodChangeEvent);
                powSweepEde.AlignPointFileValChangeEvent -= new EventHandler(powSweepEde_AlignPointFileValChangeEvent);
                powSweepEde.AlignPointMeasValChangeEvent -= new EventHandler(powSweepEde_AlignPointMeasValChangeEvent);
                powSweepEde.IsPowerInSelectedChangeEvent -= new EventHandler(powSweepEde_IsPowerInSelectedChangeEvent);
                powSweepEde.IsNormOnChangeEvent -= new EventHandler(powSweepEde_IsNormOnChangeEvent);
                Channels.ActiveChannelChangeEvent -= new EventHandler(Channels_ActiveChannelChangeEvent);
            }
        }
        //---------------------------------------------------------------------------
        void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            // The order matters. Unsubscribing first detaches from the old channel's object while
            // powSweepEde still refers to it, and subscribing then rebinds to the new active
            // channel. The channel event itself is removed and re-added, so its handler stays
            // registered once.
            SubscribeEvents(false);
            SubscribeEvents(true);
        }
        //---------------------------------------------------------------------------
        void powSweepEde_IsNormOnChangeEvent(object sender, EventArgs e)
        {
            // Each change handler copies one property from the object into its control, so changes
            // made elsewhere show up in the open dialog.
            chkNormalization.Checked = powSweepEde.IsNormOn;
        }
        //---------------------------------------------------------------------------
        void powSweepEde_IsPowerInSelectedChangeEvent(object sender, EventArgs e)
        {
            if (powSweepEde.IsPowerInSelected)
                PowerInRdBtn.Checked = true;
            else
                PowerOutRdBtn.Checked = true;
        }
        //---------------------------------------------------------------------------
        void powSweepEde_AlignPointMeasValChangeEvent(object sender, EventArgs e)
        {
            txtMeasValue.Text = powSweepEde.AlignPointMeasVal.ToString();
        }
        //---------------------------------------------------------------------------
        void powSweepEde_AlignPointFileValChangeEvent(object sender, EventArgs e)
        {
            txtFileValue.Text = powSweepEde.AlignPointFileVal.ToString();
        }
        //---------------------------------------------------------------------------
        void powSweepEde_AlignMethodChangeEvent(object sender, EventArgs e)
        {
            // SetAlignMethod also enables or disables the alignment point group.
            SetAlignMethod(powSweepEde.AlignMethod);
        }
        //---------------------------------------------------------------------------
        void powSweepEde_FileValueFormatChangeEvent(object sender, EventArgs e)
        {
            SetFileFormat(powSweepEde.FileValueFormat);
        }
        //---------------------------------------------------------------------------
        void powSweepEde_DelimiterChangeEvent(object sender, EventArgs e)
        {
            if (powSweepEde.Delimiter == AC_MiddleTierPublic.MTEnum.DelimiterEnum.Comma)
                CommaRdBtn.Checked = true;
            else
                TabRdBtn.Checked = true;
        }
        //---------------------------------------------------------------------------
        private void SetFileFormat(AC_MiddleTierPublic.MTEnum.PowSweepFileFormat fileFormat)
        {
            // An unlisted format leaves all four buttons as they are.
            switch (fileFormat)
            {
                case AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.Log_Mag_and_Phase:
                    LogMagRdBtn.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.Lin_Mag_and_phase:
                    LinMagRdBtn.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.RealAndImag:
                    RealImgRdBtn.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.PowSweepFileFormat.PowerOut_And_Phase:
                    PowOutPhaseRdBtn.Checked = true;
                    break;
            }
        }
        //---------------------------------------------------------------------------
        private void SetAlignMethod(AC_MiddleTierPublic.MTEnum.AlignmentMethod alignmentMethod)
        {
            // Any value other than Absolute is shown as Relative. Enabled is set here directly, as
            // well as through AbsoluteRdBtn_CheckedChanged, so the group matches even when the
            // checked state does not change.
            if (alignmentMethod == AC_MiddleTierPublic.MTEnum.AlignmentMethod.Absolute)
            {
                AbsoluteRdBtn.Checked = true;
                AlignPntSelGrpBx.Enabled = false;
            }
            else
            {
                RelativeRdBtn.Checked = true;
                AlignPntSelGrpBx.Enabled = true;
            }
        }
        //---------------------------------------------------------------------------
        #region IDisposable overrides

        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here, and the base class then releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        //---------------------------------------------------------------------------
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.DelimiterGrpBox = new System.Windows.Forms.GroupBox();
            this.CommaRdBtn = new System.Windows.Forms.RadioButton();
            this.TabRdBtn = new System.Windows.Forms.RadioButton();
            this.FormatGrpBx = new System.Windows.Forms.GroupBox();
            this.PowOutPhaseRdBtn = new System.Windows.Forms.RadioButton();
            this.RealImgRdBtn = new System.Windows.Forms.RadioButton();
            this.LinMagRdBtn = new System.Windows.Forms.RadioButton();
            this.LogMagRdBtn = new System.Windows.Forms.RadioButton();
            this.AlignmentGrpBx = new System.Windows.Forms.GroupBox();
            this.RelativeRdBtn = new System.Windows.Forms.RadioButton();
            this.AbsoluteRdBtn = new System.Windows.Forms.RadioButton();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.lblFileValue = new System.Windows.Forms.Label();
            this.txtFileValue = new System.Windows.Forms.TextBox();
            this.lblMeasValue = new System.Windows.Forms.Label();
            this.txtMeasValue = new System.Windows.Forms.TextBox();
            this.AlignPntSelGrpBx = new System.Windows.Forms.GroupBox();
            this.PowerOutRdBtn = new System.Windows.Forms.RadioButton();
            this.PowerInRdBtn = new System.Windows.Forms.RadioButton();
            this.chkNormalization = new System.Windows.Forms.CheckBox();
            this.NormSelGrpBx = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.DelimiterGrpBox.SuspendLayout();
            this.FormatGrpBx.SuspendLayout();
            this.AlignmentGrpBx.SuspendLayout();
            this.AlignPntSelGrpBx.SuspendLayout();
            this.NormSelGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.NormSelGrpBx);
            this.scrollablePanel.Controls.Add(this.AlignPntSelGrpBx);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.okBtn);
            this.scrollablePanel.Controls.Add(this.AlignmentGrpBx);
            this.scrollablePanel.Controls.Add(this.FormatGrpBx);
            this.scrollablePanel.Controls.Add(this.DelimiterGrpBox);
            this.scrollablePanel.Controls.Add(this.lblHeader);
            this.scrollablePanel.Size = new System.Drawing.Size(512, 364);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(512, 364);
            this.toolStripContainer.Size = new System.Drawing.Size(512, 364);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.ForeColor = System.Drawing.Color.Blue;
            this.lblHeader.Location = new System.Drawing.Point(23, 13);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(354, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "This dialog allows a file to be loaded to be used in Trace Math operations.";
            // 
            // DelimiterGrpBox
            // 
            this.DelimiterGrpBox.Controls.Add(this.CommaRdBtn);
            this.DelimiterGrpBox.Controls.Add(this.TabRdBtn);
            this.DelimiterGrpBox.Location = new System.Drawing.Point(26, 42);
            this.DelimiterGrpBox.Name = "DelimiterGrpBox";
            this.DelimiterGrpBox.Size = new System.Drawing.Size(225, 50);
            this.DelimiterGrpBox.TabIndex = 1;
            this.DelimiterGrpBox.TabStop = false;
            this.DelimiterGrpBox.Text = "Delimiter";
            // 
            // CommaRdBtn
            // 
            this.CommaRdBtn.AutoSize = true;
            this.CommaRdBtn.Checked = true;
            this.CommaRdBtn.Location = new System.Drawing.Point(132, 23);
            this.CommaRdBtn.Name = "CommaRdBtn";
            this.CommaRdBtn.Size = new System.Drawing.Size(60, 17);
            this.CommaRdBtn.TabIndex = 0;
            this.CommaRdBtn.Text = "Comma";
            this.CommaRdBtn.UseVisualStyleBackColor = true;
            // 
            // TabRdBtn
            // 
            this.TabRdBtn.AutoSize = true;
            this.TabRdBtn.Location = new System.Drawing.Point(15, 23);
            this.TabRdBtn.Name = "TabRdBtn";
            this.TabRdBtn.Size = new System.Drawing.Size(44, 17);
            this.TabRdBtn.TabIndex = 0;
            this.TabRdBtn.TabStop = true;
            this.TabRdBtn.Text = "Tab";
            this.TabRdBtn.UseVisualStyleBackColor = true;
            // 
            // FormatGrpBx
            // 
            this.FormatGrpBx.Controls.Add(this.PowOutPhaseRdBtn);
            this.FormatGrpBx.Controls.Add(this.RealImgRdBtn);
            this.FormatGrpBx.Controls.Add(this.LinMagRdBtn);
            this.FormatGrpBx.Controls.Add(this.LogMagRdBtn);
            this.FormatGrpBx.Location = new System.Drawing.Point(257, 42);
            this.FormatGrpBx.Name = "FormatGrpBx";
            this.FormatGrpBx.Size = new System.Drawing.Size(225, 120);
            this.FormatGrpBx.TabIndex = 1;
            this.FormatGrpBx.TabStop = false;
            this.FormatGrpBx.Text = "Format";
            // 
            // PowOutPhaseRdBtn
            // 
            this.PowOutPhaseRdBtn.AutoSize = true;
            this.PowOutPhaseRdBtn.Checked = true;
            this.PowOutPhaseRdBtn.Location = new System.Drawing.Point(15, 94);
            this.PowOutPhaseRdBtn.Name = "PowOutPhaseRdBtn";
            this.PowOutPhaseRdBtn.Size = new System.Drawing.Size(156, 17);
            this.PowOutPhaseRdBtn.TabIndex = 2;
            this.PowOutPhaseRdBtn.Text = "Power out (dBm) and phase";
            this.PowOutPhaseRdBtn.UseVisualStyleBackColor = true;
            // 
            // RealImgRdBtn
            // 
            this.RealImgRdBtn.AutoSize = true;
            this.RealImgRdBtn.Location = new System.Drawing.Point(15, 69);
            this.RealImgRdBtn.Name = "RealImgRdBtn";
            this.RealImgRdBtn.Size = new System.Drawing.Size(116, 17);
            this.RealImgRdBtn.TabIndex = 2;
            this.RealImgRdBtn.Text = "Real and Imaginary";
            this.RealImgRdBtn.UseVisualStyleBackColor = true;
            // 
            // LinMagRdBtn
            // 
            this.LinMagRdBtn.AutoSize = true;
            this.LinMagRdBtn.Location = new System.Drawing.Point(15, 44);
            this.LinMagRdBtn.Name = "LinMagRdBtn";
            this.LinMagRdBtn.Size = new System.Drawing.Size(123, 17);
            this.LinMagRdBtn.TabIndex = 2;
            this.LinMagRdBtn.Text = "Lin - Mag and Phase";
            this.LinMagRdBtn.UseVisualStyleBackColor = true;
            // 
            // LogMagRdBtn
            // 
            this.LogMagRdBtn.AutoSize = true;
            this.LogMagRdBtn.Location = new System.Drawing.Point(15, 19);
            this.LogMagRdBtn.Name = "LogMagRdBtn";
            this.LogMagRdBtn.Size = new System.Drawing.Size(127, 17);
            this.LogMagRdBtn.TabIndex = 2;
            this.LogMagRdBtn.TabStop = true;
            this.LogMagRdBtn.Text = "Log - Mag and Phase";
            this.LogMagRdBtn.UseVisualStyleBackColor = true;
            // 
            // AlignmentGrpBx
            // 
            this.AlignmentGrpBx.Controls.Add(this.RelativeRdBtn);
            this.AlignmentGrpBx.Controls.Add(this.AbsoluteRdBtn);
            this.AlignmentGrpBx.Location = new System.Drawing.Point(26, 106);
            this.AlignmentGrpBx.Name = "AlignmentGrpBx";
            this.AlignmentGrpBx.Size = new System.Drawing.Size(225, 56);
            this.AlignmentGrpBx.TabIndex = 1;
            this.AlignmentGrpBx.TabStop = false;
            this.AlignmentGrpBx.Text = "Alignment Method";
            // 
            // RelativeRdBtn
            // 
            this.RelativeRdBtn.AutoSize = true;
            this.RelativeRdBtn.Checked = true;
            this.RelativeRdBtn.Location = new System.Drawing.Point(132, 23);
            this.RelativeRdBtn.Name = "RelativeRdBtn";
            this.RelativeRdBtn.Size = new System.Drawing.Size(64, 17);
            this.RelativeRdBtn.TabIndex = 1;
            this.RelativeRdBtn.Text = "Relative";
            this.RelativeRdBtn.UseVisualStyleBackColor = true;
            // 
            // AbsoluteRdBtn
            // 
            this.AbsoluteRdBtn.AutoSize = true;
            this.AbsoluteRdBtn.Location = new System.Drawing.Point(15, 23);
            this.AbsoluteRdBtn.Name = "AbsoluteRdBtn";
            this.AbsoluteRdBtn.Size = new System.Drawing.Size(66, 17);
            this.AbsoluteRdBtn.TabIndex = 1;
            this.AbsoluteRdBtn.TabStop = true;
            this.AbsoluteRdBtn.Text = "Absolute";
            this.AbsoluteRdBtn.UseVisualStyleBackColor = true;
            this.AbsoluteRdBtn.CheckedChanged += new System.EventHandler(this.AbsoluteRdBtn_CheckedChanged);
            // 
            // cancelBtn
            // 
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(257, 317);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(80, 39);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.okBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.Location = new System.Drawing.Point(171, 317);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 39);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // lblFileValue
            // 
            this.lblFileValue.AutoSize = true;
            this.lblFileValue.Location = new System.Drawing.Point(12, 30);
            this.lblFileValue.Name = "lblFileValue";
            this.lblFileValue.Size = new System.Drawing.Size(89, 13);
            this.lblFileValue.TabIndex = 0;
            this.lblFileValue.Text = "File Value (dBm) :";
            // 
            // txtFileValue
            // 
            this.txtFileValue.Location = new System.Drawing.Point(132, 27);
            this.txtFileValue.Name = "txtFileValue";
            this.txtFileValue.Size = new System.Drawing.Size(63, 20);
            this.txtFileValue.TabIndex = 3;
            // 
            // lblMeasValue
            // 
            this.lblMeasValue.AutoSize = true;
            this.lblMeasValue.Location = new System.Drawing.Point(243, 30);
            this.lblMeasValue.Name = "lblMeasValue";
            this.lblMeasValue.Size = new System.Drawing.Size(137, 13);
            this.lblMeasValue.TabIndex = 2;
            this.lblMeasValue.Text = "Measurement Value (dBm) :";
            // 
            // txtMeasValue
            // 
            this.txtMeasValue.Location = new System.Drawing.Point(387, 27);
            this.txtMeasValue.Name = "txtMeasValue";
            this.txtMeasValue.Size = new System.Drawing.Size(63, 20);
            this.txtMeasValue.TabIndex = 4;
            // 
            // AlignPntSelGrpBx
            // 
            this.AlignPntSelGrpBx.Controls.Add(this.PowerOutRdBtn);
            this.AlignPntSelGrpBx.Controls.Add(this.txtMeasValue);
            this.AlignPntSelGrpBx.Controls.Add(this.lblMeasValue);
            this.AlignPntSelGrpBx.Controls.Add(this.PowerInRdBtn);
            this.AlignPntSelGrpBx.Controls.Add(this.txtFileValue);
            this.AlignPntSelGrpBx.Controls.Add(this.lblFileValue);
            this.AlignPntSelGrpBx.Location = new System.Drawing.Point(26, 172);
            this.AlignPntSelGrpBx.Name = "AlignPntSelGrpBx";
            this.AlignPntSelGrpBx.Size = new System.Drawing.Size(456, 82);
            this.AlignPntSelGrpBx.TabIndex = 52;
            this.AlignPntSelGrpBx.TabStop = false;
            this.AlignPntSelGrpBx.Text = "Alignment Point Selection";
            // 
            // PowerOutRdBtn
            // 
            this.PowerOutRdBtn.AutoSize = true;
            this.PowerOutRdBtn.Location = new System.Drawing.Point(363, 59);
            this.PowerOutRdBtn.Name = "PowerOutRdBtn";
            this.PowerOutRdBtn.Size = new System.Drawing.Size(75, 17);
            this.PowerOutRdBtn.TabIndex = 5;
            this.PowerOutRdBtn.Text = "Power Out";
            this.PowerOutRdBtn.UseVisualStyleBackColor = true;
            // 
            // PowerInRdBtn
            // 
            this.PowerInRdBtn.AutoSize = true;
            this.PowerInRdBtn.Checked = true;
            this.PowerInRdBtn.Location = new System.Drawing.Point(246, 59);
            this.PowerInRdBtn.Name = "PowerInRdBtn";
            this.PowerInRdBtn.Size = new System.Drawing.Size(67, 17);
            this.PowerInRdBtn.TabIndex = 5;
            this.PowerInRdBtn.TabStop = true;
            this.PowerInRdBtn.Text = "Power In";
            this.PowerInRdBtn.UseVisualStyleBackColor = true;
            // 
            // chkNormalization
            // 
            this.chkNormalization.AutoSize = true;
            this.chkNormalization.Checked = true;
            this.chkNormalization.Location = new System.Drawing.Point(19, 23);
            this.chkNormalization.Name = "chkNormalization";
            this.chkNormalization.Size = new System.Drawing.Size(106, 17);
            this.chkNormalization.TabIndex = 6;
            this.chkNormalization.Text = "Normalization On";
            this.chkNormalization.UseVisualStyleBackColor = true;
            // 
            // NormSelGrpBx
            // 
            this.NormSelGrpBx.Controls.Add(this.chkNormalization);
            this.NormSelGrpBx.Location = new System.Drawing.Point(26, 265);
            this.NormSelGrpBx.Name = "NormSelGrpBx";
            this.NormSelGrpBx.Size = new System.Drawing.Size(456, 45);
            this.NormSelGrpBx.TabIndex = 52;
            this.NormSelGrpBx.TabStop = false;
            this.NormSelGrpBx.Text = "Normalization Selection";
            // 
            // TraceMathFileLoaderDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 364);
            this.Name = "TraceMathFileLoaderDlg";
            this.Text = "Trace Math File Loader";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.DelimiterGrpBox.ResumeLayout(false);
            this.DelimiterGrpBox.PerformLayout();
            this.FormatGrpBx.ResumeLayout(false);
            this.FormatGrpBx.PerformLayout();
            this.AlignmentGrpBx.ResumeLayout(false);
            this.AlignmentGrpBx.PerformLayout();
            this.AlignPntSelGrpBx.ResumeLayout(false);
            this.AlignPntSelGrpBx.PerformLayout();
            this.NormSelGrpBx.ResumeLayout(false);
            this.NormSelGrpBx.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox AlignmentGrpBx;
        private System.Windows.Forms.RadioButton RelativeRdBtn;
        private System.Windows.Forms.RadioButton AbsoluteRdBtn;
        private System.Windows.Forms.GroupBox FormatGrpBx;
        private System.Windows.Forms.RadioButton RealImgRdBtn;
        private System.Windows.Forms.RadioButton LinMagRdBtn;
        private System.Windows.Forms.RadioButton LogMagRdBtn;
        private System.Windows.Forms.GroupBox DelimiterGrpBox;
        private System.Windows.Forms.RadioButton CommaRdBtn;
        private System.Windows.Forms.RadioButton TabRdBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        /// <summary>
        /// Enabled only while Relative is selected; holds the alignment value boxes and the power
        /// in/out choice read by SetRelativeParams.
        /// </summary>
        private System.Windows.Forms.GroupBox AlignPntSelGrpBx;
        private System.Windows.Forms.TextBox txtMeasValue;
        private System.Windows.Forms.Label lblMeasValue;
        private System.Windows.Forms.TextBox txtFileValue;
        private System.Windows.Forms.Label lblFileValue;
        private System.Windows.Forms.RadioButton PowerOutRdBtn;
        private System.Windows.Forms.RadioButton PowerInRdBtn;
        private System.Windows.Forms.RadioButton PowOutPhaseRdBtn;
        private System.Windows.Forms.GroupBox NormSelGrpBx;
        private System.Windows.Forms.CheckBox chkNormalization;
        /// <summary>
        /// Not assigned in InitializeComponent, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
