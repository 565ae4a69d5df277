/*
 * Mirrors the active channel's SnP save settings and the system's frequency unit and S-parameter
 * format in the dialog's radio buttons and check boxes, then writes them all back when Apply is
 * pressed. Becoming visible captures CurrentApp from the active channel, loads every value through
 * updateBaseLocalVariables and attaches handlers for middle tier change events; becoming hidden
 * detaches them. The three radio groups feed the freqMode, convMode and interpolationMode fields
 * through their CheckedChanged handlers, while the check boxes and the tolerance box hold their
 * own state and are read through properties. applyBtn_Click copies fields and properties to
 * SystemControl and CurrentApp.SnPSetups, sets SendCommit and closes.
 */
using System;
using System.Windows.Forms;
using SolriFen.Globals;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SnPSetup2PortDlg : BaseDialogControl
    {
        #region Constructor
        /// <summary>
        /// Only builds the controls; no middle tier values are read here, so the designer defaults
        /// (GHz, Real &amp; Imaginary, Always Linear) show until the dialog becomes visible with
        /// Channels set.
        /// </summary>
        public SnPSetup2PortDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Showing subscribes and hiding unsubscribes, so handlers stay attached only while the
        /// dialog is visible. With Channels null neither happens, and the controls keep whatever
        /// they last showed.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                this.SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Checking a button fires freqUnit_CheckedChanged, which re-derives freqMode from the
        /// buttons. MHz and any value not listed fall to the default branch and check mhzBtn.
        /// </summary>
        private void updateFreqMode()
        {
            this.freqMode = this.SystemControl.FreqDispMode;

            switch (this.freqMode)
            {
                case AC_MiddleTierPublic.MTEnum.FreqMode.GHz:
                    {
                        this.ghzBtn.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.FreqMode.Hz:
                    {
                        this.hzBtn.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.FreqMode.KHz:
                    {
                        this.khzBtn.Checked = true;
                        break;
                    }
                default:
                    {
                        this.mhzBtn.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// There is no default branch, so a ConvMode other than these three leaves the buttons
        /// unchanged while convMode holds that value, and Apply writes that value back.
        /// </summary>
        private void updateFormatSelection()
        {
            this.convMode = this.SystemControl.SparamConvMode;

            switch (this.convMode)
            {
                case AC_MiddleTierPublic.MTEnum.ConvMode.LogMagPhase:
                    {
                        this.logMagPhaseBtn.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.ConvMode.LinMagPhase:
                    {
                        this.linMagPhaseBtn.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.ConvMode.RealImag:
                    {
                        this.realImagBtn.Checked = true;
                        break;
                    }
            }
        }

        private void updateGatedDataSelection()
        {
            // CW and ListF sweeps disable the gated data box, but its checked state is still
            // loaded below, and Apply still writes it back.
            if (this.CurrentApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CW ||
                this.CurrentApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListF)
            {
                this.saveDataChkBx.Enabled = false;
            }
            else
                this.saveDataChkBx.Enabled = true;

            SaveGatedData = CurrentApp.SnPSetups.SaveGatedData;
        }

        /// <summary>
        /// The check box is the only storage for this setting; reading and writing go straight to
        /// the control.
        /// </summary>
        public bool SaveGatedData
        {
            get { return saveDataChkBx.Checked; }
            set
            {
                saveDataChkBx.Checked = value;
            }
        }

        public bool S2PSwapPorts
        {
            get { return s2pSwapCheckBox.Checked; }
            set
            {
                s2pSwapCheckBox.Checked = value;
            }
        }

        private void UpdateS2PSwapPortsSelection()
        {
            S2PSwapPorts = CurrentApp.SnPSetups.IsS2PPortSwapping;
        }

        private void updateTraceMathSelection()
        {
            SaveTraceMath = CurrentApp.SnPSetups.SaveTraceMathData;
        }

        private bool SaveTraceMath
        {
            get { return SaveTraceMathCheckBox.Checked; }
            set { SaveTraceMathCheckBox.Checked = value; }
        }

        public bool SaveSmoothingData
        {
            get { return SaveSmoothingCheckBox.Checked; }
            set
            {
                SaveSmoothingCheckBox.Checked = value;
            }
        }

        private void updateSmoothingDataSelection()
        {
            SaveSmoothingData = CurrentApp.SnPSetups.SaveSmoothingData;
        }

        /// <summary>
        /// Sets Text rather than Value with 20 decimals, e.g. 0.5 becomes "0.50000000000000000000",
        /// while the control itself shows 10 decimal places and is limited to a maximum of 1.
        /// </summary>
        private void UpdateToleranceText(NumericUpDown item, double val)
        {
            item.Text = String.Format("{0:F20}", val);
        }

        /// <summary>
        /// The getter runs HelperClass.PerformNeededRounding on the control before converting its
        /// decimal Value to double.
        /// </summary>
        private double PassivityTolerance
        {
            get
            {
                HelperClass.PerformNeededRounding(passivityTolerancePE);
                return Convert.ToDouble(passivityTolerancePE.Value);
            }
            set
            {
                // Middle tier events may arrive on another thread, so the text update is
                // marshalled to the control's thread; Invoke blocks until it finishes.
                if (InvokeRequired)
                {
                    MethodInvoker method = delegate
                    {
                        UpdateToleranceText(passivityTolerancePE, value);
                    };
                    Invoke(method);
                }
                else
                {
                    UpdateToleranceText(passivityTolerancePE, value);
                }
            }
        }
        
        public bool MakePassive
        {
            get { return makePassiveChkBox.Checked; }
            set
            {
                makePassiveChkBox.Checked = value;
            }
        }

        public bool MakeCausal
        {
            get { return makeCausalChkBox.Checked; }
            set
            {
                makeCausalChkBox.Checked = value;
            }
        }
        
        public bool PassivityFirst
        {
            get { return passivityFirstChkBox.Checked; }
            set
            {
                passivityFirstChkBox.Checked = value;
            }
        }

        /// <summary>
        /// Update all local varaibles in response to a middle tier property change event
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // Every value is re-read from SystemControl or CurrentApp.SnPSetups. Checking radio
            // buttons here fires their CheckedChanged handlers, which refresh freqMode, convMode
            // and interpolationMode from the button states.
            updateGatedDataSelection();
            UpdateS2PSwapPortsSelection();
            updateTraceMathSelection();
            updateSmoothingDataSelection();
            updateFreqMode();
            updateFormatSelection();
            MakePassive = CurrentApp.SnPSetups.MakePassive;
            PassivityTolerance = CurrentApp.SnPSetups.PassivityTolerance;
            PassivityFirst = CurrentApp.SnPSetups.PassivityFirst;
            MakeCausal = CurrentApp.SnPSetups.MakeCausal;
            UpdateInterpolationSelection();                        
        }

        /// <summary>
        /// Subscribe or Unsubscribe all events
        /// </summary>
        /// <paramref name="subscribe">
        /// true => Events to be subscribed
        /// false => Events to be Unsubscribed
        /// </paramref>
        protected void SubscribeEvents(bool subscribe)
        {
            // CurrentApp is taken again from the active channel each time the dialog is shown, and
            // values are loaded before the handlers attach. The else branch detaches from whatever
            // CurrentApp holds at that moment.
            if (subscribe == true)
            {
                this.CurrentApp = this.Channels.ActiveChannel.CurrentApplication;
                updateBaseLocalVariables();

                //
                // Subscribe UI control event handlers to respond to MTViewManger property change events
                //
                this.CurrentApp.SnPSetups.SaveGatedDataChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveGatedDataChangeEvent);
                this.CurrentApp.SnPSetups.SaveSmoothingDataChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveSmoothingDataChangeEvent);
                this.CurrentApp.SnPSetups.PassivityParameterChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_MakePassiveChangeEvent);
                this.CurrentApp.SnPSetups.CausalityParameterChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_MakeCausalChangeEvent);
                this.CurrentApp.SnPSetups.PassivityFirstParameterChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_PassivityFirstChangeEvent);
                this.CurrentApp.SnPSetups.SaveTraceMathDataChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveTraceMathDataChangeEvent);
                this.CurrentApp.SnPSetups.ToleranceParameterChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<double>>(SnPSetups_ToleranceParameterChangeEvent);
                this.CurrentApp.SnPSetups.SnPInterpolationTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SnPInterpolationType>>(SnPSetups_SnPInterpolationTypeChangeEvent);
                // Each event feeds one handler below that copies the new value into its control.
                this.CurrentApp.SnPSetups.IsS2PSwapPortEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_IsS2PSwapPortEvent);
            }
            else
            {
                //
                // Unsubscribe UI control event handlers to respond to MTViewManger property change events
                //
                this.CurrentApp.SnPSetups.SaveGatedDataChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveGatedDataChangeEvent);
                // Removal succeeds with new delegate instances because delegates that target the
                // same method on the same object compare equal.
                this.CurrentApp.SnPSetups.SaveSmoothingDataChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveSmoothingDataChangeEvent);
                this.CurrentApp.SnPSetups.PassivityParameterChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_MakePassiveChangeEvent);
                this.CurrentApp.SnPSetups.CausalityParameterChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_MakeCausalChangeEvent);
                this.CurrentApp.SnPSetups.PassivityFirstParameterChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, double>>(SnPSetups_PassivityFirstChangeEvent);
                this.CurrentApp.SnPSetups.SaveTraceMathDataChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_SaveTraceMathDataChangeEvent);
                this.CurrentApp.SnPSetups.ToleranceParameterChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<double>>(SnPSetups_ToleranceParameterChangeEvent);
                this.CurrentApp.SnPSetups.SnPInterpolationTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SnPInterpolationType>>(SnPSetups_SnPInterpolationTypeChangeEvent);
                this.CurrentApp.SnPSetups.IsS2PSwapPortEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SnPSetups_IsS2PSwapPortEvent);
            }
        }

        /// <summary>
        /// Unlike the tolerance and interpolation paths, these property handlers assign to the
        /// control without an InvokeRequired check.
        /// </summary>
        void SnPSetups_IsS2PSwapPortEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            S2PSwapPorts = e.Arg1;
        }

        void SnPSetups_SaveTraceMathDataChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            SaveTraceMath = e.Arg1;
        }

        void SnPSetups_SaveGatedDataChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            SaveGatedData = e.Arg1;
        }

        void SnPSetups_SaveSmoothingDataChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            SaveSmoothingData = e.Arg1;
        }

        void SnPSetups_ToleranceParameterChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<double> e)
        {
            PassivityTolerance = e.Arg1;
        }

        /// <summary>
        /// Only Arg1 is used; the double in Arg2 is not read here or in the causality and passivity
        /// first handlers.
        /// </summary>
        void SnPSetups_MakePassiveChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool,double> e)
        {
            MakePassive = e.Arg1;
        }

        void SnPSetups_MakeCausalChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, double> e)
        {
            MakeCausal = e.Arg1;
        }

        void SnPSetups_PassivityFirstChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, double> e)
        {
            PassivityFirst = e.Arg1;
        }

        #endregion

        #region Events

        /// <summary>
        /// Determine which freq unit btn is clicked and set the freqMode
        /// </summary>
        private void freqUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Switching buttons fires this for both the button being cleared and the one being
            // checked, and each run gives the same result. Buttons are tested in the order GHz,
            // MHz, kHz, and anything else is taken as Hz.
            if (ghzBtn.Checked)
                freqMode = AC_MiddleTierPublic.MTEnum.FreqMode.GHz;
            else if (mhzBtn.Checked)
                freqMode = AC_MiddleTierPublic.MTEnum.FreqMode.MHz;
            else if (khzBtn.Checked)
                freqMode = AC_MiddleTierPublic.MTEnum.FreqMode.KHz;
            else
                freqMode = AC_MiddleTierPublic.MTEnum.FreqMode.Hz;
        }

        /// <summary>
        /// Determine which format btn is clicked and set the convMode
        /// </summary>
        private void format_CheckedChanged(object sender, EventArgs e)
        {
            // Real & Imaginary is the fallback when neither magnitude and phase button is checked.
            if (linMagPhaseBtn.Checked)
                convMode = AC_MiddleTierPublic.MTEnum.ConvMode.LinMagPhase;
            else if (logMagPhaseBtn.Checked)
                convMode = AC_MiddleTierPublic.MTEnum.ConvMode.LogMagPhase;
            else
                convMode = AC_MiddleTierPublic.MTEnum.ConvMode.RealImag;
        }

        /// <summary>
        /// Close the dialog only, do not apply any change
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Nothing is written back and SendCommit is not set, so edits made in the dialog are
            // discarded.
            this.Close();
        }

        /// <summary>
        /// Apply the change and close the dialog
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            // Values are assigned one by one. If a setter throws, the ones before it are already
            // applied, the message is shown, and the dialog stays open without SendCommit.
            try
            {
                // The frequency unit and format go to SystemControl, matching the Per System
                // group. Everything else goes to the current channel's application, matching Per
                // Channel.
                SystemControl.FreqDispMode = freqMode;
                SystemControl.SparamConvMode = convMode;
                CurrentApp.SnPSetups.SaveGatedData = SaveGatedData;
                CurrentApp.SnPSetups.MakePassive = MakePassive;
                CurrentApp.SnPSetups.PassivityTolerance = PassivityTolerance;
                CurrentApp.SnPSetups.PassivityFirst = PassivityFirst;
                CurrentApp.SnPSetups.MakeCausal = MakeCausal;
                CurrentApp.SnPSetups.SaveTraceMathData = SaveTraceMath;
                CurrentApp.SnPSetups.SaveSmoothingData = SaveSmoothingData;
                CurrentApp.SnPSetups.InterpolationType = interpolationMode;
                CurrentApp.SnPSetups.IsS2PPortSwapping = S2PSwapPorts;
                // Set only after every assignment succeeds, just before closing.
                SendCommit = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Linear and any value not listed check LinearInterpolationSel. If that button was already
        /// checked no CheckedChanged fires, and interpolationMode keeps the value read from
        /// SnPSetups.
        /// </summary>
        private void UpdateInterpolationSelection()
        {
            interpolationMode = CurrentApp.SnPSetups.InterpolationType;
            switch (interpolationMode)
            {
                case AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Auto:
                    {
                        AutoInterpolationSel.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Spline:
                    {
                        SplineInterpolationSel.Checked = true;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Linear:
                default:
                    {
                        LinearInterpolationSel.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// The event argument is ignored, and the selection is re-read from CurrentApp.SnPSetups on
        /// the control's thread.
        /// </summary>
        void SnPSetups_SnPInterpolationTypeChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SnPInterpolationType> e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateInterpolationSelection));
            }
            else
                UpdateInterpolationSelection();
        }

        /// <summary>
        /// Falls back to Linear when neither Auto nor Spline is checked.
        /// </summary>
        private void InterpolationSel_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoInterpolationSel.Checked)
            {
                interpolationMode = AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Auto;
            }
            else if (SplineInterpolationSel.Checked)
            {
                interpolationMode = AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Spline;
            }
            else
            {
                interpolationMode = AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Linear;
            }
        }
        #endregion
    }
}
