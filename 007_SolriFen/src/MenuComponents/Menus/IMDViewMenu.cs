/*
 * Drives the IMD setup side menu: it copies one channel's IMD view settings into toggle,
 * selection, image and numeric menu items, and writes user edits back into that setup.
 * updateLocalVariables pulls the on/off state, the sweep mode and the values for that mode into
 * the items. SubscribeEvents calls it and then attaches handlers so later changes from the
 * measurement side reach the items, and UnsubsribeIfNeeded detaches the same set. The sweep mode
 * decides which numeric items are visible, through each item's Tag, and which tone power property
 * is read or written. Each mode change shows an animated image and starts a ten second timer that
 * then swaps in a still image. applyIMDView stays null until updateLocalVariables has run, so that
 * call must come before any handler or mode setter that reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.Events;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Item values are read from and written to applyIMDView. The on/off state and most change
    /// events come from CurrentApp.IMDViewSetup, which updateLocalVariables and SubscribeEvents
    /// fetch separately.
    /// </summary>
    public class IMDViewMenu : BaseMenuControl
    {
        // The animation is used for the small images

        private bool isOn = false;
        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread and stopAnimation can
        /// change the menu image directly.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts as sweptFrequency, which matches the designer's default selection text "Swept
        /// Frequency" and its SweptFcMenu image. Because of this, a first IMDMode assignment of
        /// sweptFrequency does not call updateModeAndImage.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum imdMode = AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.sweptFrequency;

        /// <summary>
        /// Holds the setup for the active channel, looked up by ActiveChanNum in
        /// updateLocalVariables. Every numeric handler writes into it, and SetItemValues,
        /// UpdateTonePower and updateVisibleButtons read from it.
        /// </summary>
        private AC_MiddleTierPublic.IIMDView applyIMDView = null;

        // for subscribing only once
        private bool subscribeEvent = false;
        public IMDViewMenu()
        {
            InitializeComponent();
            // SizeToFit scales each mode image to the item's size instead of drawing it at its
            // natural size.
            currentModeImage.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            currentModeImage.AutoSize = true;
            // Replaces the designer label with the shared IMDView constant, a line break and
            // "Configuration", so the label spans two lines.
            IMDViewConfigSub.ParamLabel = GUIConstants.IMDView + Environment.NewLine + "Configuration";
            this.Title = GUIConstants.IMDView + " Setup";
            this.IMDViewTO.ParamLabel = GUIConstants.IMDView;

            // The sweep control toggle stays in the strip but is hidden. Its Tag is null, so
            // updateVisibleButtons never makes it visible again.
            sweepControlTO.Visible = false;
        }

        #region Populate Items Value & Update View

        /// <summary>
        /// Order matters here. applyIMDView must be assigned first, because the IMDMode setter
        /// (through updateVisibleButtons) and SetItemValues both read it. IsOn is set before the
        /// two enable updates, because both enable rules test it.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.applyIMDView = SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum];

            // The on/off state comes from CurrentApp.IMDViewSetup, not from the per-channel
            // applyIMDView.
            this.IsOn = CurrentApp.IMDViewSetup.IsOn;
            this.IMDMode = this.applyIMDView.SweepMode;
            SetItemValues();

            UpdatePowerItemsEnable();
            UpdateSpectrumViewFreqItemsEnable();
            currentModeImage.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            currentModeImage.AutoSize = true;
        }

        private bool IsOn
        {
            get { return isOn; }
            // Only the local flag and the toggle display change here; the setup itself is written
            // in IMDViewTO_Click. Selection2 is the ON side and Selection1 the OFF side, as set in
            // the designer.
            set
            {
                isOn = value;
                if (value)
                    this.IMDViewTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.IMDViewTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum IMDMode
        {
            get { return imdMode; }
            // The image and selection text are refreshed only when the mode actually changes, but
            // visibility is recomputed on every assignment. updateVisibleButtons reads
            // applyIMDView.SweepMode, not the value stored here, so the two must agree for the
            // visible items to match the image.
            set
            {
                if (imdMode != value)
                {
                    imdMode = value;
                    updateModeAndImage();
                }
                updateVisibleButtons();
            }
        }

        private void updateModeAndImage()
        {
            // Maps the mode to a selection text and an animated image. The timer started at the
            // end later swaps in the matching still image through getCurrentImage.
            string sel = "Swept Frequency";

            currentModeImage.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            currentModeImage.AutoSize = true;

            switch (imdMode)
            {
                case IMDSweepModeEnum.spectrumView:
                    sel = "Spectrum View";
                    currentModeImage.Image = SolriFen.Properties.Resources.SpectViewMenu;
                    break;
                case IMDSweepModeEnum.sweptDelta:
                    sel = "Swept Delta";
                    currentModeImage.Image = global::SolriFen.Properties.Resources.swept_delta_animation;
                    break;
                case IMDSweepModeEnum.sweptPower:
                    sel = "Swept Power";
                    currentModeImage.Image = global::SolriFen.Properties.Resources.swept_power_animation;
                    break;
                // sweptLO sets only the text and leaves whatever image was shown before.
                case IMDSweepModeEnum.sweptLO:
                    sel = "Swept LO";
                    break;
                case IMDSweepModeEnum.sweptFrequency:
                // sweptSettingItem and any value not listed fall back to the swept frequency text
                // and image.
                case IMDSweepModeEnum.sweptSettingItem:
                default:
                    sel = "Swept Frequency";
                    currentModeImage.Image = SolriFen.Properties.Resources.SweptFcMenu;
                    break;
            }
            currentModeSel.Selection = sel;
            // Starts the ten second countdown so the new animation plays before stopAnimation
            // replaces it.
            setupTimer(true);
        }

        /// <summary>
        /// Visibility depends on each item's Tag being a prefix of the enum name of the sweep mode,
        /// compared as text ignoring case. Items with a null Tag, such as the tone powers, the toggles and the mode items,
        /// are never hidden here. A Tag that matches no enum name hides its item in every mode.
        /// </summary>
        private void updateVisibleButtons()
        {
            // Example: in sweptDelta mode the text is "sweptDelta", so items tagged "SweptDelta"
            // are shown and items tagged "SweptFrequency" or "Spectrum" are hidden. In
            // spectrumView mode "Spectrum" is a prefix, so the spectrum items show. In sweptPower,
            // sweptLO or sweptSettingItem no tag is a prefix, so every tagged item, separators
            // included, is hidden.
            string appMode = applyIMDView.SweepMode.ToString();
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item.Tag != null)
                {
                    if (!appMode.StartsWith(item.Tag.ToString(), StringComparison.OrdinalIgnoreCase))
                        item.Visible = false;
                    else
                        item.Visible = true;
                }
            }
        }

        /// <summary>
        /// Each wrapper property below reads the item's double value and casts it to long, which
        /// drops the fraction (70.9 becomes 70). Each setter stores the value as a double before
        /// the text is redrawn.
        /// </summary>
        public long SweptFreqCenterStart
        {
            get { return (long)sweptFreqCenterStart.DNumericVal; }
            set
            {
                sweptFreqCenterStart.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }

        }
        public long SweptFreqCenterStop
        {
            get { return (long)sweptFreqCenterStop.DNumericVal; }
            set
            {
                sweptFreqCenterStop.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        public long SweptFreqDelta
        {
            get { return (long)sweptFreqDelta.DNumericVal; }
            set
            {
                sweptFreqDelta.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        /// <summary>
        /// Tone powers pass through float rather than long, so a fractional power such as -10.5
        /// keeps its fraction on the way in and out.
        /// </summary>
        public float Tone1Power
        {
            get { return (float)tone1Power.DNumericVal; }
            set
            {
                tone1Power.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        public float Tone2Power
        {
            get { return (float)tone2Power.DNumericVal; }
            set
            {
                tone2Power.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        /// <summary>
        /// These are the spectrum view versions of the swept frequency wrappers, with the same long
        /// truncation.
        /// </summary>
        public long SVCenterFreqParam
        {
            get { return (long)SVCenterFreq.DNumericVal; }
            set
            {
                SVCenterFreq.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        public long SVToneDeltaParam
        {
            get { return (long)SVToneDelta.DNumericVal; }
            set
            {
                SVToneDelta.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        /// <summary>
        /// Swept delta values go through these wrappers only from SetItemValues. The SweptDelta_
        /// handlers further down write the items directly.
        /// </summary>
        public long SweptDeltaCenter
        {
            get { return (long)sweptDeltaCenter.DNumericVal; }
            set
            {
                sweptDeltaCenter.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        public long SweptDeltaStart
        {
            get { return (long)sweptDeltaStart.DNumericVal; }
            set
            {
                sweptDeltaStart.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }
        public long SweptDeltaStop
        {
            get { return (long)sweptDeltaStop.DNumericVal; }
            set
            {
                sweptDeltaStop.DNumericVal = Convert.ToDouble(value);
                UpdateTextBox();
            }
        }

        #endregion

        /// <summary>
        /// Tone powers are disabled only in spectrum view while IMD view is off. Every other
        /// combination enables both; for example, swept frequency with IMD view off still allows
        /// editing.
        /// </summary>
        private void UpdatePowerItemsEnable()
        {
            if (this.IMDMode == IMDSweepModeEnum.spectrumView && !this.IsOn)
                this.SetPowerItemsEnabled(false);
            else
                this.SetPowerItemsEnabled(true);
        }

        /// <summary>
        /// Acts only in spectrum view, where the center and delta items follow the on/off state. In
        /// other modes their Enabled state is left as it was.
        /// </summary>
        private void UpdateSpectrumViewFreqItemsEnable()
        {
            if (this.IMDMode == IMDSweepModeEnum.spectrumView)
            {
                bool enabled = true;
                if (!this.IsOn)
                    enabled = false;
                this.SetFreqItemsEnabledForSpectrumView(enabled);
            }
        }

        /// <summary>
        /// Copies only the values of the current mode. In sweptPower, sweptLO or sweptSettingItem
        /// no item is written, so the items keep their previous values. ToneSetup index 0 feeds
        /// Tone 1 and index 1 feeds Tone 2.
        /// </summary>
        private void SetItemValues()
        {
            IMDSweepModeEnum mode = this.applyIMDView.SweepMode;

            //Initialize Spectrum View items
            if (mode == IMDSweepModeEnum.spectrumView)
            {
                this.SVCenterFreqParam = this.applyIMDView.SpectrumView.CenterFrequency;
                this.SVToneDeltaParam = this.applyIMDView.SpectrumView.MainToneDeltaOnDisplay;
                this.Tone1Power = this.applyIMDView.SpectrumView.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SpectrumView.ToneSetup[1].ActivePowerUsed;
            }
            else if (mode == IMDSweepModeEnum.sweptFrequency)
            {
                this.SweptFreqCenterStart = this.applyIMDView.SweptFrequency.CenterStartFreq;
                this.SweptFreqCenterStop = this.applyIMDView.SweptFrequency.CenterStopFreq;
                this.SweptFreqDelta = this.applyIMDView.SweptFrequency.MainToneDeltaOnDisplay;
                this.Tone1Power = this.applyIMDView.SweptFrequency.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SweptFrequency.ToneSetup[1].ActivePowerUsed;
            }
            else if (mode == IMDSweepModeEnum.sweptDelta)
            {
                this.SweptDeltaCenter = this.applyIMDView.SweptDelta.CenterFreq;
                this.SweptDeltaStart = this.applyIMDView.SweptDelta.DeltaStart;
                this.SweptDeltaStop = this.applyIMDView.SweptDelta.DeltaStop;
                // Swept delta reads ToneSetup Power, while the other two modes read
                // ActivePowerUsed. The tone power handlers write back to the same property for
                // each mode.
                this.Tone1Power = this.applyIMDView.SweptDelta.ToneSetup[0].Power;
                this.Tone2Power = this.applyIMDView.SweptDelta.ToneSetup[1].Power;
            }
        }

        private void SetPowerItemsEnabled(bool enabled)
        {
            this.tone1Power.Enabled = enabled;
            this.tone2Power.Enabled = enabled;
        }

        private void SetFreqItemsEnabledForSpectrumView(bool enabled)
        {
            this.SVCenterFreq.Enabled = enabled;
            this.SVToneDelta.Enabled = enabled;
        }

        #region Menu Events

        /// <summary>
        /// Returns true only when the active channel's measurement type is mixerMeasurement. Any
        /// other type makes SubscribeEvents leave this menu.
        /// </summary>
        private bool IsMenuApplicable()
        {
            bool applicable = true;
            if (this.ActiveChannel.ApplicationMeasurementType != AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.mixerMeasurement)
            {
                applicable = false;
            }
            return applicable;

        }
        /// <summary>
        /// base.SubscribeEvents runs first whether handlers are being attached or detached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                if (IsMenuApplicable() == true)
                {
                    // Refreshes every item before the handlers are attached, so the menu starts
                    // from the setup's current values.
                    updateLocalVariables();

                    // Each handler added here has a matching removal in UnsubsribeIfNeeded. Add or
                    // remove handlers in both places together.
                    this.CurrentApp.IMDViewSetup.IsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
                    SystemControl.IMDViewController.IMDWarningMessageEvevnt += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);

                    this.CurrentApp.IMDViewSetup.SweptFrequency.CenterStartFreqEvent += new EventHandler(SweptFrequency_CenterStartFreqEvent);
                    this.CurrentApp.IMDViewSetup.SweptFrequency.CenterStopFreqEvent += new EventHandler(SweptFrequency_CenterStopFreqEvent);
                    this.CurrentApp.IMDViewSetup.SweptFrequency.MainToneDeltaOnDisplayEvent += new EventHandler(SweptFrequency_MainToneDeltaOnDisplayEvent);

                    this.CurrentApp.IMDViewSetup.SpectrumView.CenterFrequencyEvent += new EventHandler(SpectrumView_CenterFrequencyEvent);
                    this.CurrentApp.IMDViewSetup.SpectrumView.MainToneDeltaOnDisplayEvent += new EventHandler(SpectrumView_MainToneDeltaOnDisplayEvent);

                    this.CurrentApp.IMDViewSetup.SweptFrequency.PowerChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>(SweptFrequency_PowerChangedEvent);
                    this.CurrentApp.IMDViewSetup.SpectrumView.PowerChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>(SpectrumView_PowerChangedEvent);

                    this.CurrentApp.IMDViewSetup.IMDViewModeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum>>(IMDViewSetup_IMDViewModeChangedEvent);

                    SystemControl.BlankFrequencyEvent += new EventHandler(SystemControl_BlankFrequencyEvent);

                    SetIMDViewConfigurationVisible();
                    subscribeEvent = true;
                }
                else
                {
                    // For anything other than a mixer measurement, drop any handlers still
                    // attached and switch to ApplicationMenu. Its previous menu is set to
                    // MainMenu, and both next menu names are cleared.
                    UnsubsribeIfNeeded();

                    string menuName = "ApplicationMenu";
                    this.changeMenu(menuName, true);
                    this.NextMenuName = "";
                    MenuCollections[menuName].PrevMenuName = "MainMenu";
                    MenuCollections[menuName].NextMenuName = "";

                }
            }
            else
            {
                UnsubsribeIfNeeded();
            }
            // Runs in both branches. The animation timer starts whenever the menu subscribes, even
            // after switching to ApplicationMenu, and stops whenever it unsubscribes.
            setupTimer(subscribe);
        }
        
        private void SetIMDViewConfigurationVisible()
        {
            // Enables rather than hides the configuration item: it is disabled while SystemControl
            // reports blank frequency. BlankFrequencyEvent runs this check again.
            IMDViewConfigSub.Enabled = !SystemControl.IsBlankFrequency;
        }

        private void SystemControl_BlankFrequencyEvent(object sender, EventArgs e)
        {
            SetIMDViewConfigurationVisible();
        }

        private void UnsubsribeIfNeeded()
        {
            // Has no effect unless SubscribeEvents attached the handlers, so a second call, or a
            // call before any subscription, detaches nothing.
            if (subscribeEvent)
            {
                // Values are refreshed one last time before the handlers are removed.
                updateLocalVariables();

                // Removing a newly created delegate works because delegates compare equal when
                // they share the same target object and method.
                this.CurrentApp.IMDViewSetup.IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
                SystemControl.IMDViewController.IMDWarningMessageEvevnt -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);

                this.CurrentApp.IMDViewSetup.SweptFrequency.CenterStartFreqEvent -= new EventHandler(SweptFrequency_CenterStartFreqEvent);
                this.CurrentApp.IMDViewSetup.SweptFrequency.CenterStopFreqEvent -= new EventHandler(SweptFrequency_CenterStopFreqEvent);
                this.CurrentApp.IMDViewSetup.SweptFrequency.MainToneDeltaOnDisplayEvent -= new EventHandler(SweptFrequency_MainToneDeltaOnDisplayEvent);

                this.CurrentApp.IMDViewSetup.SpectrumView.CenterFrequencyEvent -= new EventHandler(SpectrumView_CenterFrequencyEvent);
                this.CurrentApp.IMDViewSetup.SpectrumView.MainToneDeltaOnDisplayEvent -= new EventHandler(SpectrumView_MainToneDeltaOnDisplayEvent);

                this.CurrentApp.IMDViewSetup.SweptFrequency.PowerChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>(SweptFrequency_PowerChangedEvent);
                this.CurrentApp.IMDViewSetup.SpectrumView.PowerChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>(SpectrumView_PowerChangedEvent);

                this.CurrentApp.IMDViewSetup.IMDViewModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum>>(IMDViewSetup_IMDViewModeChangedEvent);

                SystemControl.BlankFrequencyEvent -= new EventHandler(SystemControl_BlankFrequencyEvent);
                subscribeEvent = false;
            }
        }

        private void IMDViewSetup_IMDViewModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum> e)
        {
            // Stores the mode from the event, then recomputes both enable rules, since both depend
            // on the mode.
            this.IMDMode = e.ParamValue;
            this.UpdatePowerItemsEnable();
            this.UpdateSpectrumViewFreqItemsEnable();
        }

        private void SpectrumView_PowerChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float> e)
        {
            // The event's parameters are not read. The powers are read again from applyIMDView,
            // and only while the menu is in spectrum view, so a change during another mode leaves
            // the items alone.
            if (this.IMDMode == IMDSweepModeEnum.spectrumView)
            {
                this.Tone1Power = this.applyIMDView.SpectrumView.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SpectrumView.ToneSetup[1].ActivePowerUsed;
            }
        }

        private void SweptFrequency_PowerChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float> e)
        {
            // Same rule as the spectrum handler, limited to swept frequency mode.
            if (this.IMDMode == IMDSweepModeEnum.sweptFrequency)
            {
                this.Tone1Power = this.applyIMDView.SweptFrequency.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SweptFrequency.ToneSetup[1].ActivePowerUsed;
            }
        }

        /// <summary>
        /// Covers spectrum view and swept frequency only; in swept delta or any other mode it
        /// changes nothing.
        /// </summary>
        private void UpdateTonePower()
        {
            if (this.IMDMode == IMDSweepModeEnum.spectrumView)
            {
                this.Tone1Power = this.applyIMDView.SpectrumView.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SpectrumView.ToneSetup[1].ActivePowerUsed;
            }
            else if (this.IMDMode == IMDSweepModeEnum.sweptFrequency)
            {
                this.Tone1Power = this.applyIMDView.SweptFrequency.ToneSetup[0].ActivePowerUsed;
                this.Tone2Power = this.applyIMDView.SweptFrequency.ToneSetup[1].ActivePowerUsed;
            }
        }

        void imdView_IMDWarningMessageEvevnt(object sender, AC_MiddleTierPublic.TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum> e)
        {
            string msg = "";
            // Turns the warning type in Arg1 into message text. The channel in Arg2 is not
            // consulted.
            msg = HelperClass.GetIMDSetupConflictWarningMessage(e.Arg1);
            // Passing this as the owner makes the box modal to the menu's window.
            MessageBox.Show(this, msg, "Setup Conflict Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void SweptFrequency_CenterStartFreqEvent(object sender, EventArgs e)
        {
            // The event must be raised with ThreeParamEventArgs<long>, or this cast throws.
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            // Writes the item directly instead of going through SweptFreqCenterStart; the
            // conversion to double is the same.
            this.sweptFreqCenterStart.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
            // Changes to center start, spectrum center and swept delta center also re-read the
            // tone powers; changes to stop and delta do not.
            UpdateTonePower();
        }
        void SweptFrequency_CenterStopFreqEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.sweptFreqCenterStop.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
        }
        void SweptFrequency_MainToneDeltaOnDisplayEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.sweptFreqDelta.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
        }
        void SpectrumView_CenterFrequencyEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.SVCenterFreq.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
            UpdateTonePower();
        }
        void SpectrumView_MainToneDeltaOnDisplayEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.SVToneDelta.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
        }
        void SweptDelta_CenterFreqEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.sweptDeltaCenter.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
            // UpdateTonePower has no swept delta branch, so in swept delta mode this call leaves
            // the powers unchanged.
            UpdateTonePower();
        }
        void SweptDelta_DeltaStartEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.sweptDeltaStart.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
        }
        void SweptDelta_DeltaStopEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<long> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<long>)e;
            this.sweptDeltaStop.DNumericVal = Convert.ToDouble(arg.ParamValue);
            UpdateTextBox();
        }

        private void setupTimer(bool enabled)
        {
            if (enabled)
            {
                // The interval is 10000 ms, so the animated mode image plays for about ten seconds
                // before the first Tick.
                this.animationTimer.Interval = 10000;
                this.animationTimer.Start();
                this.animationTimer.Tick += new EventHandler(stopAnimation);
            }
            else
            {
                this.animationTimer.Stop();
                this.animationTimer.Tick -= new EventHandler(stopAnimation);
            }

        }

        /// <summary>
        /// Tick handler: shows the still image for the current mode and stops the timer, so it acts
        /// once per start.
        /// </summary>
        private void stopAnimation(object sender, EventArgs e)
        {
            this.getCurrentImage();
            this.animationTimer.Stop();
        }

        /// <summary>
        /// Does the same work without event arguments. The configuration click uses it to end the
        /// animation at once.
        /// </summary>
        private void stopAnimation()
        {
            this.getCurrentImage();
            this.animationTimer.Stop();
        }

        private void getCurrentImage()
        {
            // Picks the still counterpart of the animated image chosen in updateModeAndImage. It
            // reads the imdMode field, so it follows the last value given to IMDMode.
            switch (this.imdMode)
            {
                case IMDSweepModeEnum.spectrumView:
                    currentModeImage.Image = global::SolriFen.Properties.Resources.SpectViewMenu7;
                    break;
                case IMDSweepModeEnum.sweptDelta:
                    currentModeImage.Image = global::SolriFen.Properties.Resources.swept_delta_image;
                    break;
                case IMDSweepModeEnum.sweptPower:
                    currentModeImage.Image = global::SolriFen.Properties.Resources.swept_power_image;
                    break;
                // sweptLO has no image of its own and keeps whatever image is shown.
                case IMDSweepModeEnum.sweptLO:
                    break;
                case IMDSweepModeEnum.sweptFrequency:
                case IMDSweepModeEnum.sweptSettingItem:
                default:
                    currentModeImage.Image = global::SolriFen.Properties.Resources.SweptFcMenu4;
                    break;
            }


        }

        void IMDViewSetup_IsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // Copies an on/off change from the setup into the toggle, then applies both enable
            // rules again, since both depend on it.
            this.IsOn = e.ParamValue;
            this.UpdatePowerItemsEnable();
            this.UpdateSpectrumViewFreqItemsEnable();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Sets the system double-click time to 500 ms while the configuration dialog is opened
        /// through TableDialogController. The saved value is restored after the menu has been
        /// refreshed.
        /// </summary>
        private void IMDViewConfigSub_Click(object sender, EventArgs e)
        {
            try
            {
                stopAnimation();
                // SetDoubleClickTime changes the setting for the whole Windows session, so the
                // current value is saved first and written back at the end.
                int currentDoubleClickTime = SystemInformation.DoubleClickTime;
                int newDoubleClickTime = 500;

                // we need to temporary remove this event as double-click is not recognised.
                SystemControl.IMDViewController.IMDWarningMessageEvevnt -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);
                User32DLL.SetDoubleClickTime(newDoubleClickTime);
                TableDialogController.ChangeDialog("IMDConfigDlg");
                SystemControl.IMDViewController.IMDWarningMessageEvevnt += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);
                // Refreshes all items from the setup after the dialog step, in case the dialog
                // changed it.
                this.updateLocalVariables();
                User32DLL.SetDoubleClickTime(currentDoubleClickTime);
            }
            catch (Exception ex)
            {
                // Errors are only logged; nothing is shown to the user.
                WriteErrorToEventLog("Exception occurred in IMDViewconfigSub_Click.", ex);
            }
        }

        private void IMDViewTO_Click(object sender, EventArgs e)
        {
            try
            {
                // sender must be a ToggleRMenuItem. Its value at the time of the click decides
                // what is written to the setup.
                ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;
                if (state == ToggleSel.Selection1)  // off
                    CurrentApp.IMDViewSetup.IsOn = false;
                else    //on
                    CurrentApp.IMDViewSetup.IsOn = true;
            }
            catch (VNAArgumentException vnaEx)
            {
                // The exception's error code picks the message.
                // NotAvailableWithCurrentConfiguration shows the exception's own text; any other
                // code shows a fixed tone setup message.
                SendCommit = true;
                if (vnaEx.ErrorCode == ExceptionEnum.NotAvailableWithCurrentConfiguration)
                    MessageBox.Show(this, vnaEx.Message, "Not Available with current configuration.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Invalid Tone(s) Configuration  -- If external synthesizers are in use, ensure that they are turned on and connected. (Note: After Preset for Non-Option 31 External Source 1 is selected for Tone2)", "Invalid Tones", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                // Other failures are logged with only their message text.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // SendCommit is set after every click, whether the write succeeded or failed.
                SendCommit = true;
            }

        }

        /// <summary>
        /// Each NumericValueChanged handler below follows one pattern. It casts the event to
        /// NumericItemEvent, converts the decimal NumericVal to the setup's type and assigns it,
        /// prints any exception to the console, and sets SendCommit in finally.
        /// </summary>
        private void SVCenterFreq_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                // Casting the decimal to long drops the fraction, so 1.5 becomes 1.
                this.applyIMDView.SpectrumView.CenterFrequency = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void SVToneDelta_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                this.applyIMDView.SpectrumView.MainToneDeltaOnDisplay = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void tone1Power_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                // The target follows applyIMDView.SweepMode: spectrum view and swept frequency
                // write ActivePowerUsed, and swept delta writes Power. Any other mode writes
                // nothing but still sets SendCommit.
                if (this.applyIMDView.SweepMode == IMDSweepModeEnum.spectrumView)
                    this.applyIMDView.SpectrumView.ToneSetup[0].ActivePowerUsed = (float)(float)numericItemEvent.NumericVal;
                else if (this.applyIMDView.SweepMode == IMDSweepModeEnum.sweptFrequency)
                    this.applyIMDView.SweptFrequency.ToneSetup[0].ActivePowerUsed = (float)(float)numericItemEvent.NumericVal;
                else if (this.applyIMDView.SweepMode == IMDSweepModeEnum.sweptDelta)
                    this.applyIMDView.SweptDelta.ToneSetup[0].Power = (float)(float)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void tone2Power_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                // Same dispatch as the tone 1 handler, using ToneSetup index 1.
                if (this.applyIMDView.SweepMode == IMDSweepModeEnum.spectrumView)
                    this.applyIMDView.SpectrumView.ToneSetup[1].ActivePowerUsed = (float)(float)numericItemEvent.NumericVal;
                else if (this.applyIMDView.SweepMode == IMDSweepModeEnum.sweptFrequency)
                    this.applyIMDView.SweptFrequency.ToneSetup[1].ActivePowerUsed = (float)(float)numericItemEvent.NumericVal;
                else if (this.applyIMDView.SweepMode == IMDSweepModeEnum.sweptDelta)
                    this.applyIMDView.SweptDelta.ToneSetup[1].Power = (float)(float)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void sweptDeltaStart_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                // The swept delta start, stop and center edits go straight to
                // applyIMDView.SweptDelta. No check between start and stop is made here.
                this.applyIMDView.SweptDelta.DeltaStart = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void sweptDeltaStop_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                this.applyIMDView.SweptDelta.DeltaStop = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void sweptDeltaCenter_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                this.applyIMDView.SweptDelta.CenterFreq = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void sweptFreqCenterStart_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                // Written to the per-channel applyIMDView, the same object SetItemValues reads
                // from.
                this.applyIMDView.SweptFrequency.CenterStartFreq = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        private void sweptFreqCenterStop_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                this.applyIMDView.SweptFrequency.CenterStopFreq = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void sweptFreqDelta_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numericItemEvent = (NumericItemEvent)e;
                this.applyIMDView.SweptFrequency.MainToneDeltaOnDisplay = (long)numericItemEvent.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is private to this class and is not assigned anywhere in it, so only
            // base.Dispose does work here.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IMDViewConfigSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.IMDViewConfigSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.IMDViewTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.IMDViewTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepControlTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.currentModeImage = new SolriFen.MenuComponents.ImageRMenuItem();
            this.currentModeImageSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.currentModeSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.currentModeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ModeGrpSeparator = new GroupSeparator();
            this.sweptFreqCenterStart = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptFreqCenterStartSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweptFreqCenterStop = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptFreqCenterStopSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweptFreqDelta = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptFreqDeltaSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SweptFreqGrpSeparator = new GroupSeparator();
            this.tone1Power = new SolriFen.MenuComponents.NumericRMenuItem();
            this.tone1PowerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tone2Power = new SolriFen.MenuComponents.NumericRMenuItem();
            this.tone2PowerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerGrpSeparator = new GroupSeparator();
            this.SVCenterFreq = new SolriFen.MenuComponents.NumericRMenuItem();
            this.SVCenterFreqSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SVToneDelta = new SolriFen.MenuComponents.NumericRMenuItem();
            this.SVToneDeltaSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SVGrpSeparator = new GroupSeparator();
            this.sweptDeltaCenter = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptDeltaStart = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptDeltaStop = new SolriFen.MenuComponents.NumericRMenuItem();
            this.sweptDeltaCenterSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweptDeltaStartSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweptDeltaStopSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweptDeltaGrpSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "IMD Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ImageScalingSize = new System.Drawing.Size(198, 75);
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IMDViewTO,
            this.IMDViewTOSeparator,
            this.currentModeSel,
            this.currentModeSelSeparator,
            this.currentModeImage,
            this.currentModeImageSeparator,
            this.IMDViewConfigSub,
            this.IMDViewConfigSubSeparator,
            this.ModeGrpSeparator,
            this.sweptFreqCenterStart,
            this.sweptFreqCenterStartSeparator,
            this.sweptFreqCenterStop,
            this.sweptFreqCenterStopSeparator,
            this.sweptFreqDelta,
            this.sweptFreqDeltaSeparator,
            this.SweptFreqGrpSeparator,
            this.SVCenterFreq,
            this.SVCenterFreqSeparator,
            this.SVToneDelta,
            this.SVToneDeltaSeparator,
            this.SVGrpSeparator,
            this.sweptDeltaCenter,
            this.sweptDeltaCenterSeparator,
            this.sweptDeltaStart,
            this.sweptDeltaStartSeparator,
            this.sweptDeltaStop,
            this.sweptDeltaStopSeparator,
            this.sweptDeltaGrpSeparator,
            this.tone1Power,
            this.tone1PowerSeparator,
            this.tone2Power,
            this.tone2PowerSeparator,
            this.powerGrpSeparator,
            this.sweepControlTO});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 1031);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 1042);
            // 
            // IMDViewConfigSub
            // 
            this.IMDViewConfigSub.ActiveItem = false;
            this.IMDViewConfigSub.AutoSize = false;
            this.IMDViewConfigSub.HasAssociatedTable = false;
            this.IMDViewConfigSub.Name = "IMDViewConfigSub";
            this.IMDViewConfigSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IMDViewConfigSub.ParamLabel = "IMDView Configuration";
            this.IMDViewConfigSub.RadioGroupName = null;
            this.IMDViewConfigSub.RadioSelected = false;
            this.IMDViewConfigSub.Rollover = false;
            this.IMDViewConfigSub.ShowChecked = false;
            this.IMDViewConfigSub.ShowHasSubMenu = true;
            this.IMDViewConfigSub.ShowRadio = true;
            this.IMDViewConfigSub.Size = new System.Drawing.Size(198, 58);
            this.IMDViewConfigSub.SubMenuName = null;
            this.IMDViewConfigSub.TableName = null;
            this.IMDViewConfigSub.Text = "IMDView Configuration";
            this.IMDViewConfigSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.IMDViewConfigSub.ToolTipText = "Display the IMDView configuration dialog.";
            this.IMDViewConfigSub.Click += new System.EventHandler(this.IMDViewConfigSub_Click);
            // 
            // IMDViewConfigSubSeparator
            // 
            this.IMDViewConfigSubSeparator.Name = "IMDViewConfigSubSeparator";
            this.IMDViewConfigSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // IMDViewTO
            // 
            this.IMDViewTO.ActiveItem = false;
            this.IMDViewTO.AutoSize = false;
            this.IMDViewTO.HasAssociatedTable = false;
            this.IMDViewTO.Name = "IMDViewTO";
            this.IMDViewTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IMDViewTO.ParamLabel = "IMDView";
            this.IMDViewTO.RadioGroupName = null;
            this.IMDViewTO.RadioSelected = false;
            this.IMDViewTO.Rollover = false;
            this.IMDViewTO.ShowChecked = false;
            this.IMDViewTO.ShowHasSubMenu = false;
            this.IMDViewTO.ShowRadio = true;
            this.IMDViewTO.Size = new System.Drawing.Size(198, 58);
            this.IMDViewTO.SubMenuName = null;
            this.IMDViewTO.TableName = null;
            this.IMDViewTO.Text = "IMDView";
            this.IMDViewTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.IMDViewTO.ToggleSel1 = "OFF";
            this.IMDViewTO.ToggleSel2 = "ON";
            this.IMDViewTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.IMDViewTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.IMDViewTO.ToolTipText = "Toggle IMDView on/off";
            this.IMDViewTO.Click += new System.EventHandler(this.IMDViewTO_Click);
            // 
            // IMDViewTOSeparator
            // 
            this.IMDViewTOSeparator.Name = "IMDViewTOSeparator";
            this.IMDViewTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // sweepControlTO
            // 
            this.sweepControlTO.ActiveItem = false;
            this.sweepControlTO.AutoSize = false;
            this.sweepControlTO.HasAssociatedTable = false;
            this.sweepControlTO.Name = "sweepControlTO";
            this.sweepControlTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepControlTO.ParamLabel = "Sweep Control (Temp)";
            this.sweepControlTO.RadioGroupName = null;
            this.sweepControlTO.RadioSelected = false;
            this.sweepControlTO.Rollover = false;
            this.sweepControlTO.ShowChecked = false;
            this.sweepControlTO.ShowHasSubMenu = false;
            this.sweepControlTO.ShowRadio = true;
            this.sweepControlTO.Size = new System.Drawing.Size(198, 58);
            this.sweepControlTO.SubMenuName = null;
            this.sweepControlTO.TableName = null;
            this.sweepControlTO.Text = "Sweep Control (Temp)";
            this.sweepControlTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweepControlTO.ToggleSel1 = "MS";
            this.sweepControlTO.ToggleSel2 = "RCVR";
            this.sweepControlTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.sweepControlTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.sweepControlTO.ToolTipText = "Toggle Sweep Control Rcvr/MultSrc";
            // 
            // currentModeImage
            // 
            this.currentModeImage.ActiveItem = false;
            this.currentModeImage.AutoSize = false;
            this.currentModeImage.CanBeActiveItem = false;
            this.currentModeImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.currentModeImage.HasAssociatedTable = false;
            this.currentModeImage.Image = global::SolriFen.Properties.Resources.SweptFcMenu;
            this.currentModeImage.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.currentModeImage.Name = "currentModeImage";
            this.currentModeImage.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.currentModeImage.ParamLabel = "";
            this.currentModeImage.RadioGroupName = null;
            this.currentModeImage.RadioSelected = false;
            this.currentModeImage.Rollover = false;
            this.currentModeImage.ShowChecked = false;
            this.currentModeImage.ShowHasSubMenu = false;
            this.currentModeImage.ShowRadio = true;
            this.currentModeImage.Size = new System.Drawing.Size(198, 58);
            this.currentModeImage.SubMenuName = null;
            this.currentModeImage.TableName = null;
            this.currentModeImage.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // currentModeImageSeparator
            // 
            this.currentModeImageSeparator.Name = "currentModeImageSeparator";
            this.currentModeImageSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // currentModeSel
            // 
            this.currentModeSel.ActiveItem = false;
            this.currentModeSel.AutoSize = false;
            this.currentModeSel.HasAssociatedTable = false;
            this.currentModeSel.Name = "currentModeSel";
            this.currentModeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.currentModeSel.ParamLabel = "IMD Mode";
            this.currentModeSel.RadioGroupName = null;
            this.currentModeSel.RadioSelected = false;
            this.currentModeSel.Rollover = false;
            this.currentModeSel.Selection = "Swept Frequency";
            this.currentModeSel.ShowChecked = false;
            this.currentModeSel.ShowHasSubMenu = true;
            this.currentModeSel.ShowRadio = true;
            this.currentModeSel.Size = new System.Drawing.Size(198, 58);
            this.currentModeSel.SubMenuName = "IMDModeSelectMenu";
            this.currentModeSel.TableName = null;
            this.currentModeSel.Text = "IMD Mode";
            this.currentModeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // currentModeSelSeparator
            // 
            this.currentModeSelSeparator.Name = "currentModeSelSeparator";
            this.currentModeSelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // ModeGrpSeparator
            // 
            this.ModeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ModeGrpSeparator.Name = "ModeGrpSeparator";
            this.ModeGrpSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // sweptFreqCenterStart
            // 
            this.sweptFreqCenterStart.ActiveItem = false;
            this.sweptFreqCenterStart.AutoSize = false;
            this.sweptFreqCenterStart.DecimalPlaces = 14;
            this.sweptFreqCenterStart.DecimalPlacesStr = "N14";
            this.sweptFreqCenterStart.DielectricVal = 1.000649D;
            this.sweptFreqCenterStart.DNumericVal = 70D;
            this.sweptFreqCenterStart.HasAssociatedTable = false;
            this.sweptFreqCenterStart.LabelTrailingString = "";
            this.sweptFreqCenterStart.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptFreqCenterStart.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sweptFreqCenterStart.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptFreqCenterStart.Name = "sweptFreqCenterStart";
            this.sweptFreqCenterStart.NumericVal = new decimal(new int[] {
            7000,
            0,
            0,
            131072});
            this.sweptFreqCenterStart.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptFreqCenterStart.ParamLabel = "Center Freq. Start";
            this.sweptFreqCenterStart.ParamLabelVal = "";
            this.sweptFreqCenterStart.PreceedingString = "";
            this.sweptFreqCenterStart.RadioGroupName = null;
            this.sweptFreqCenterStart.RadioSelected = false;
            this.sweptFreqCenterStart.Rollover = false;
            this.sweptFreqCenterStart.ShowChecked = false;
            this.sweptFreqCenterStart.ShowHasSubMenu = false;
            this.sweptFreqCenterStart.ShowRadio = true;
            this.sweptFreqCenterStart.Size = new System.Drawing.Size(198, 58);
            this.sweptFreqCenterStart.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptFreqCenterStart.SubMenuName = null;
            this.sweptFreqCenterStart.TableName = null;
            this.sweptFreqCenterStart.Tag = "SweptFrequency";
            this.sweptFreqCenterStart.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Kilo;
            this.sweptFreqCenterStart.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptFreqCenterStart.Text = "Center Freq. Start";
            this.sweptFreqCenterStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptFreqCenterStart.TrailingString = "";
            this.sweptFreqCenterStart.NumericValueChanged += new System.EventHandler(this.sweptFreqCenterStart_NumericValueChanged);
            // 
            // sweptFreqCenterStartSeparator
            // 
            this.sweptFreqCenterStartSeparator.Name = "sweptFreqCenterStartSeparator";
            this.sweptFreqCenterStartSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptFreqCenterStartSeparator.Tag = "SweptFrequency";
            // 
            // sweptFreqCenterStop
            // 
            this.sweptFreqCenterStop.ActiveItem = false;
            this.sweptFreqCenterStop.AutoSize = false;
            this.sweptFreqCenterStop.DecimalPlaces = 14;
            this.sweptFreqCenterStop.DecimalPlacesStr = "N14";
            this.sweptFreqCenterStop.DielectricVal = 1.000649D;
            this.sweptFreqCenterStop.DNumericVal = 70D;
            this.sweptFreqCenterStop.HasAssociatedTable = false;
            this.sweptFreqCenterStop.LabelTrailingString = "";
            this.sweptFreqCenterStop.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptFreqCenterStop.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sweptFreqCenterStop.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptFreqCenterStop.Name = "sweptFreqCenterStop";
            this.sweptFreqCenterStop.NumericVal = new decimal(new int[] {
            7000,
            0,
            0,
            131072});
            this.sweptFreqCenterStop.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptFreqCenterStop.ParamLabel = "Center Freq. Stop";
            this.sweptFreqCenterStop.ParamLabelVal = "";
            this.sweptFreqCenterStop.PreceedingString = "";
            this.sweptFreqCenterStop.RadioGroupName = null;
            this.sweptFreqCenterStop.RadioSelected = false;
            this.sweptFreqCenterStop.Rollover = false;
            this.sweptFreqCenterStop.ShowChecked = false;
            this.sweptFreqCenterStop.ShowHasSubMenu = false;
            this.sweptFreqCenterStop.ShowRadio = true;
            this.sweptFreqCenterStop.Size = new System.Drawing.Size(198, 58);
            this.sweptFreqCenterStop.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptFreqCenterStop.SubMenuName = null;
            this.sweptFreqCenterStop.TableName = null;
            this.sweptFreqCenterStop.Tag = "SweptFrequency";
            this.sweptFreqCenterStop.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.sweptFreqCenterStop.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptFreqCenterStop.Text = "Center Freq. Stop";
            this.sweptFreqCenterStop.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptFreqCenterStop.TrailingString = "";
            this.sweptFreqCenterStop.NumericValueChanged += new System.EventHandler(this.sweptFreqCenterStop_NumericValueChanged);
            // 
            // sweptFreqCenterStopSeparator
            // 
            this.sweptFreqCenterStopSeparator.Name = "sweptFreqCenterStopSeparator";
            this.sweptFreqCenterStopSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptFreqCenterStopSeparator.Tag = "SweptFrequency";
            // 
            // sweptFreqDeltaSeparator
            // 
            this.sweptFreqDeltaSeparator.Name = "sweptFreqDeltaSeparator";
            this.sweptFreqDeltaSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptFreqDeltaSeparator.Tag = "SweptFrequency";
            // 
            // sweptFreqDelta
            // 
            this.sweptFreqDelta.ActiveItem = false;
            this.sweptFreqDelta.AutoSize = false;
            this.sweptFreqDelta.DecimalPlaces = 14;
            this.sweptFreqDelta.DecimalPlacesStr = "N14";
            this.sweptFreqDelta.DielectricVal = 1.000649D;
            this.sweptFreqDelta.DNumericVal = 10D;
            this.sweptFreqDelta.HasAssociatedTable = false;
            this.sweptFreqDelta.LabelTrailingString = "";
            this.sweptFreqDelta.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptFreqDelta.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sweptFreqDelta.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptFreqDelta.Name = "sweptFreqDelta";
            this.sweptFreqDelta.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.sweptFreqDelta.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptFreqDelta.ParamLabel = "Tone Delta";
            this.sweptFreqDelta.ParamLabelVal = "";
            this.sweptFreqDelta.PreceedingString = "";
            this.sweptFreqDelta.RadioGroupName = null;
            this.sweptFreqDelta.RadioSelected = false;
            this.sweptFreqDelta.Rollover = false;
            this.sweptFreqDelta.ShowChecked = false;
            this.sweptFreqDelta.ShowHasSubMenu = false;
            this.sweptFreqDelta.ShowRadio = true;
            this.sweptFreqDelta.Size = new System.Drawing.Size(198, 58);
            this.sweptFreqDelta.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptFreqDelta.SubMenuName = null;
            this.sweptFreqDelta.TableName = null;
            this.sweptFreqDelta.Tag = "SweptFrequency";
            this.sweptFreqDelta.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
            this.sweptFreqDelta.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptFreqDelta.Text = "Tone Delta";
            this.sweptFreqDelta.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptFreqDelta.TrailingString = "";
            this.sweptFreqDelta.NumericValueChanged += new System.EventHandler(this.sweptFreqDelta_NumericValueChanged);
            // 
            // SweptFreqGrpSeparator
            // 
            this.SweptFreqGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.SweptFreqGrpSeparator.Name = "SweptFreqGrpSeparator";
            this.SweptFreqGrpSeparator.Size = new System.Drawing.Size(163, 6);
            this.SweptFreqGrpSeparator.Tag = "SweptFrequency";
            // 
            // tone1Power
            // 
            this.tone1Power.ActiveItem = false;
            this.tone1Power.AutoSize = false;
            this.tone1Power.DecimalPlaces = 14;
            this.tone1Power.DecimalPlacesStr = "N14";
            this.tone1Power.DielectricVal = 1.000649D;
            this.tone1Power.DNumericVal = -10D;
            this.tone1Power.HasAssociatedTable = false;
            this.tone1Power.LabelTrailingString = "";
            this.tone1Power.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tone1Power.MaximumVal = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.tone1Power.MinimumVal = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.tone1Power.Name = "tone1Power";
            this.tone1Power.NeedRedraw = true;
            this.tone1Power.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147352576});
            this.tone1Power.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tone1Power.ParamLabel = "Tone 1 Power";
            this.tone1Power.ParamLabelVal = "Tone 1 Power";
            this.tone1Power.PreceedingString = "";
            this.tone1Power.RadioGroupName = null;
            this.tone1Power.RadioSelected = false;
            this.tone1Power.Rollover = false;
            this.tone1Power.ShowChecked = false;
            this.tone1Power.ShowHasSubMenu = false;
            this.tone1Power.ShowRadio = true;
            this.tone1Power.Size = new System.Drawing.Size(198, 58);
            this.tone1Power.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tone1Power.SubMenuName = null;
            this.tone1Power.TableName = null;
            this.tone1Power.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.tone1Power.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Decibel;
            this.tone1Power.Text = "Tone 1 Power";
            this.tone1Power.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tone1Power.TrailingString = "";
            this.tone1Power.NumericValueChanged += new System.EventHandler(this.tone1Power_NumericValueChanged);
            // 
            // tone1PowerSeparator
            // 
            this.tone1PowerSeparator.Name = "tone1PowerSeparator";
            this.tone1PowerSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // tone2Power
            // 
            this.tone2Power.ActiveItem = false;
            this.tone2Power.AutoSize = false;
            this.tone2Power.DecimalPlaces = 14;
            this.tone2Power.DecimalPlacesStr = "N14";
            this.tone2Power.DielectricVal = 1.000649D;
            this.tone2Power.DNumericVal = -10D;
            this.tone2Power.HasAssociatedTable = false;
            this.tone2Power.LabelTrailingString = "";
            this.tone2Power.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tone2Power.MaximumVal = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.tone2Power.MinimumVal = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.tone2Power.Name = "tone2Power";
            this.tone2Power.NeedRedraw = true;
            this.tone2Power.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147352576});
            this.tone2Power.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tone2Power.ParamLabel = "Tone 2 Power";
            this.tone2Power.ParamLabelVal = "Tone 2 Power";
            this.tone2Power.PreceedingString = "";
            this.tone2Power.RadioGroupName = null;
            this.tone2Power.RadioSelected = false;
            this.tone2Power.Rollover = false;
            this.tone2Power.ShowChecked = false;
            this.tone2Power.ShowHasSubMenu = false;
            this.tone2Power.ShowRadio = true;
            this.tone2Power.Size = new System.Drawing.Size(198, 58);
            this.tone2Power.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tone2Power.SubMenuName = null;
            this.tone2Power.TableName = null;
            this.tone2Power.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.tone2Power.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Decibel;
            this.tone2Power.Text = "Tone 2 Power";
            this.tone2Power.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tone2Power.TrailingString = "";
            this.tone2Power.NumericValueChanged += new System.EventHandler(this.tone2Power_NumericValueChanged);
            // 
            // tone2PowerSeparator
            // 
            this.tone2PowerSeparator.Name = "tone2PowerSeparator";
            this.tone2PowerSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // powerGrpSeparator
            // 
            this.powerGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.powerGrpSeparator.Name = "powerGrpSeparator";
            this.powerGrpSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // SVCenterFreq
            // 
            this.SVCenterFreq.ActiveItem = false;
            this.SVCenterFreq.AutoSize = false;
            this.SVCenterFreq.DecimalPlaces = 14;
            this.SVCenterFreq.DecimalPlacesStr = "N14";
            this.SVCenterFreq.DielectricVal = 1.000649D;
            this.SVCenterFreq.DNumericVal = 1D;
            this.SVCenterFreq.HasAssociatedTable = false;
            this.SVCenterFreq.LabelTrailingString = "";
            this.SVCenterFreq.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SVCenterFreq.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.SVCenterFreq.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.SVCenterFreq.Name = "SVCenterFreq";
            this.SVCenterFreq.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.SVCenterFreq.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SVCenterFreq.ParamLabel = "Center Freq.";
            this.SVCenterFreq.ParamLabelVal = "";
            this.SVCenterFreq.PreceedingString = "";
            this.SVCenterFreq.RadioGroupName = null;
            this.SVCenterFreq.RadioSelected = false;
            this.SVCenterFreq.Rollover = false;
            this.SVCenterFreq.ShowChecked = false;
            this.SVCenterFreq.ShowHasSubMenu = false;
            this.SVCenterFreq.ShowRadio = true;
            this.SVCenterFreq.Size = new System.Drawing.Size(198, 58);
            this.SVCenterFreq.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SVCenterFreq.SubMenuName = null;
            this.SVCenterFreq.TableName = null;
            this.SVCenterFreq.Tag = "Spectrum";
            this.SVCenterFreq.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.SVCenterFreq.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.SVCenterFreq.Text = "Center Freq.";
            this.SVCenterFreq.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SVCenterFreq.TrailingString = "";
            this.SVCenterFreq.NumericValueChanged += new System.EventHandler(this.SVCenterFreq_NumericValueChanged);
            // 
            // SVCenterFreqSeparator
            // 
            this.SVCenterFreqSeparator.Name = "SVCenterFreqSeparator";
            this.SVCenterFreqSeparator.Size = new System.Drawing.Size(163, 6);
            this.SVCenterFreqSeparator.Tag = "Spectrum";
            // 
            // SVToneDelta
            // 
            this.SVToneDelta.ActiveItem = false;
            this.SVToneDelta.AutoSize = false;
            this.SVToneDelta.DecimalPlaces = 14;
            this.SVToneDelta.DecimalPlacesStr = "N14";
            this.SVToneDelta.DielectricVal = 1.000649D;
            this.SVToneDelta.DNumericVal = 10D;
            this.SVToneDelta.HasAssociatedTable = false;
            this.SVToneDelta.LabelTrailingString = "";
            this.SVToneDelta.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SVToneDelta.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.SVToneDelta.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.SVToneDelta.Name = "SVToneDelta";
            this.SVToneDelta.NeedRedraw = true;
            this.SVToneDelta.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.SVToneDelta.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SVToneDelta.ParamLabel = "Tone Delta";
            this.SVToneDelta.ParamLabelVal = "";
            this.SVToneDelta.PreceedingString = "";
            this.SVToneDelta.RadioGroupName = null;
            this.SVToneDelta.RadioSelected = false;
            this.SVToneDelta.Rollover = false;
            this.SVToneDelta.ShowChecked = false;
            this.SVToneDelta.ShowHasSubMenu = false;
            this.SVToneDelta.ShowRadio = true;
            this.SVToneDelta.Size = new System.Drawing.Size(198, 58);
            this.SVToneDelta.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SVToneDelta.SubMenuName = null;
            this.SVToneDelta.TableName = null;
            this.SVToneDelta.Tag = "Spectrum";
            this.SVToneDelta.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
            this.SVToneDelta.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.SVToneDelta.Text = "Tone Delta";
            this.SVToneDelta.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SVToneDelta.TrailingString = "";
            this.SVToneDelta.NumericValueChanged += new System.EventHandler(this.SVToneDelta_NumericValueChanged);
            // 
            // SVToneDeltaSeparator
            // 
            this.SVToneDeltaSeparator.Name = "SVToneDeltaSeparator";
            this.SVToneDeltaSeparator.Size = new System.Drawing.Size(163, 6);
            this.SVToneDeltaSeparator.Tag = "Spectrum";
            // 
            // SVGrpSeparator
            // 
            this.SVGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.SVGrpSeparator.Name = "SVGrpSeparator";
            this.SVGrpSeparator.Size = new System.Drawing.Size(163, 6);
            this.SVGrpSeparator.Tag = "Spectrum";
            // 
            // sweptDeltaCenter
            // 
            this.sweptDeltaCenter.ActiveItem = false;
            this.sweptDeltaCenter.AutoSize = false;
            this.sweptDeltaCenter.DecimalPlaces = 14;
            this.sweptDeltaCenter.DecimalPlacesStr = "N14";
            this.sweptDeltaCenter.DielectricVal = 1.000649D;
            this.sweptDeltaCenter.DNumericVal = 2D;
            this.sweptDeltaCenter.HasAssociatedTable = false;
            this.sweptDeltaCenter.LabelTrailingString = "";
            this.sweptDeltaCenter.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptDeltaCenter.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.sweptDeltaCenter.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptDeltaCenter.Name = "sweptDeltaCenter";
            this.sweptDeltaCenter.NeedRedraw = true;
            this.sweptDeltaCenter.NumericVal = new decimal(new int[] {
            2000,
            0,
            0,
            196608});
            this.sweptDeltaCenter.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptDeltaCenter.ParamLabel = "Center Freq.";
            this.sweptDeltaCenter.ParamLabelVal = "Center Freq.";
            this.sweptDeltaCenter.PreceedingString = "";
            this.sweptDeltaCenter.RadioGroupName = null;
            this.sweptDeltaCenter.RadioSelected = false;
            this.sweptDeltaCenter.Rollover = false;
            this.sweptDeltaCenter.ShowChecked = false;
            this.sweptDeltaCenter.ShowHasSubMenu = false;
            this.sweptDeltaCenter.ShowRadio = true;
            this.sweptDeltaCenter.Size = new System.Drawing.Size(198, 58);
            this.sweptDeltaCenter.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptDeltaCenter.SubMenuName = null;
            this.sweptDeltaCenter.TableName = null;
            this.sweptDeltaCenter.Tag = "SweptDelta";
            this.sweptDeltaCenter.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.sweptDeltaCenter.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptDeltaCenter.Text = "Center Freq.";
            this.sweptDeltaCenter.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptDeltaCenter.TrailingString = "";
            this.sweptDeltaCenter.NumericValueChanged += new System.EventHandler(this.sweptDeltaCenter_NumericValueChanged);
            // 
            // sweptDeltaStart
            // 
            this.sweptDeltaStart.ActiveItem = false;
            this.sweptDeltaStart.AutoSize = false;
            this.sweptDeltaStart.DecimalPlaces = 14;
            this.sweptDeltaStart.DecimalPlacesStr = "N14";
            this.sweptDeltaStart.DielectricVal = 1.000649D;
            this.sweptDeltaStart.DNumericVal = 10D;
            this.sweptDeltaStart.HasAssociatedTable = false;
            this.sweptDeltaStart.LabelTrailingString = "";
            this.sweptDeltaStart.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptDeltaStart.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.sweptDeltaStart.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptDeltaStart.Name = "sweptDeltaStart";
            this.sweptDeltaStart.NeedRedraw = true;
            this.sweptDeltaStart.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.sweptDeltaStart.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptDeltaStart.ParamLabel = "Tone Delta Start";
            this.sweptDeltaStart.ParamLabelVal = "";
            this.sweptDeltaStart.PreceedingString = "";
            this.sweptDeltaStart.RadioGroupName = null;
            this.sweptDeltaStart.RadioSelected = false;
            this.sweptDeltaStart.Rollover = false;
            this.sweptDeltaStart.ShowChecked = false;
            this.sweptDeltaStart.ShowHasSubMenu = false;
            this.sweptDeltaStart.ShowRadio = true;
            this.sweptDeltaStart.Size = new System.Drawing.Size(198, 58);
            this.sweptDeltaStart.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptDeltaStart.SubMenuName = null;
            this.sweptDeltaStart.TableName = null;
            this.sweptDeltaStart.Tag = "SweptDelta";
            this.sweptDeltaStart.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
            this.sweptDeltaStart.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptDeltaStart.Text = "Tone Delta Start";
            this.sweptDeltaStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptDeltaStart.TrailingString = "";
            this.sweptDeltaStart.NumericValueChanged += new System.EventHandler(this.sweptDeltaStart_NumericValueChanged);
            // 
            // sweptDeltaStop
            // 
            this.sweptDeltaStop.ActiveItem = false;
            this.sweptDeltaStop.AutoSize = false;
            this.sweptDeltaStop.DecimalPlaces = 14;
            this.sweptDeltaStop.DecimalPlacesStr = "N14";
            this.sweptDeltaStop.DielectricVal = 1.000649D;
            this.sweptDeltaStop.DNumericVal = 1D;
            this.sweptDeltaStop.HasAssociatedTable = false;
            this.sweptDeltaStop.LabelTrailingString = "";
            this.sweptDeltaStop.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweptDeltaStop.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.sweptDeltaStop.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweptDeltaStop.Name = "sweptDeltaStop";
            this.sweptDeltaStop.NeedRedraw = true;
            this.sweptDeltaStop.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.sweptDeltaStop.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweptDeltaStop.ParamLabel = "Tone Delta Stop";
            this.sweptDeltaStop.ParamLabelVal = "";
            this.sweptDeltaStop.PreceedingString = "";
            this.sweptDeltaStop.RadioGroupName = null;
            this.sweptDeltaStop.RadioSelected = false;
            this.sweptDeltaStop.Rollover = false;
            this.sweptDeltaStop.ShowChecked = false;
            this.sweptDeltaStop.ShowHasSubMenu = false;
            this.sweptDeltaStop.ShowRadio = true;
            this.sweptDeltaStop.Size = new System.Drawing.Size(198, 58);
            this.sweptDeltaStop.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweptDeltaStop.SubMenuName = null;
            this.sweptDeltaStop.TableName = null;
            this.sweptDeltaStop.Tag = "SweptDelta";
            this.sweptDeltaStop.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.sweptDeltaStop.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Normalized;
            this.sweptDeltaStop.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweptDeltaStop.TrailingString = "";
            this.sweptDeltaStop.NumericValueChanged += new System.EventHandler(this.sweptDeltaStop_NumericValueChanged);
            // 
            // sweptDeltaCenterSeparator
            // 
            this.sweptDeltaCenterSeparator.Name = "sweptDeltaCenterSeparator";
            this.sweptDeltaCenterSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptDeltaCenterSeparator.Tag = "SweptDelta";
            // 
            // sweptDeltaStartSeparator
            // 
            this.sweptDeltaStartSeparator.Name = "sweptDeltaStartSeparator";
            this.sweptDeltaStartSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptDeltaStartSeparator.Tag = "SweptDelta";
            // 
            // sweptDeltaStopSeparator
            // 
            this.sweptDeltaStopSeparator.Name = "sweptDeltaStopSeparator";
            this.sweptDeltaStopSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptDeltaStopSeparator.Tag = "SweptDelta";
            // 
            // sweptDeltaGrpSeparator
            // 
            this.sweptDeltaGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.sweptDeltaGrpSeparator.Name = "sweptDeltaGrpSeparator";
            this.sweptDeltaGrpSeparator.Size = new System.Drawing.Size(163, 6);
            this.sweptDeltaGrpSeparator.Tag = "SweptDelta";
            // 
            // IMDViewMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IMDViewMenu";
            this.Name = "IMDViewMenu";
            this.Size = new System.Drawing.Size(184, 1118);
            this.Title = "IMD Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private IContainer components = null;
        private SubRMenuItem IMDViewConfigSub;
        private System.Windows.Forms.ToolStripSeparator IMDViewConfigSubSeparator;
        /// <summary>
        /// The toggle's Click writes IsOn to the setup; the IsOn property in this class only
        /// changes how it is displayed.
        /// </summary>
        private ToggleRMenuItem IMDViewTO;
        private System.Windows.Forms.ToolStripSeparator IMDViewTOSeparator;
        private ToggleRMenuItem sweepControlTO;
        /// <summary>
        /// Shows the mode image: updateModeAndImage sets the animated image and getCurrentImage
        /// sets the still one.
        /// </summary>
        private ImageRMenuItem currentModeImage;
        private System.Windows.Forms.ToolStripSeparator currentModeImageSeparator;
        /// <summary>
        /// Its Selection text is the mode name set by updateModeAndImage; the designer points its
        /// SubMenuName at IMDModeSelectMenu.
        /// </summary>
        private SelectionRMenuItem currentModeSel;
        private System.Windows.Forms.ToolStripSeparator currentModeSelSeparator;
        /// <summary>
        /// Has no Tag, so updateVisibleButtons leaves it visible in every mode.
        /// </summary>
        private GroupSeparator ModeGrpSeparator;
        /// <summary>
        /// The three swept frequency items and their separators carry Tag SweptFrequency, which
        /// updateVisibleButtons matches against the sweep mode name.
        /// </summary>
        private NumericRMenuItem sweptFreqCenterStart;
        private System.Windows.Forms.ToolStripSeparator sweptFreqCenterStartSeparator;
        private NumericRMenuItem sweptFreqCenterStop;
        private System.Windows.Forms.ToolStripSeparator sweptFreqCenterStopSeparator;
        private NumericRMenuItem sweptFreqDelta;
        private System.Windows.Forms.ToolStripSeparator sweptFreqDeltaSeparator;
        private GroupSeparator SweptFreqGrpSeparator;
        /// <summary>
        /// The tone powers have no Tag, so they stay visible in every mode; UpdatePowerItemsEnable
        /// only enables or disables them.
        /// </summary>
        private NumericRMenuItem tone1Power;
        private System.Windows.Forms.ToolStripSeparator tone1PowerSeparator;
        private NumericRMenuItem tone2Power;
        private System.Windows.Forms.ToolStripSeparator tone2PowerSeparator;
        private GroupSeparator powerGrpSeparator;
        /// <summary>
        /// The spectrum items and their separators are tagged Spectrum, so they are visible only in
        /// spectrumView.
        /// </summary>
        private NumericRMenuItem SVCenterFreq;
        private System.Windows.Forms.ToolStripSeparator SVCenterFreqSeparator;
        private NumericRMenuItem SVToneDelta;
        private System.Windows.Forms.ToolStripSeparator SVToneDeltaSeparator;
        private GroupSeparator SVGrpSeparator;
        /// <summary>
        /// The swept delta items and separators are tagged SweptDelta, so they are visible only in
        /// sweptDelta mode.
        /// </summary>
        private NumericRMenuItem sweptDeltaCenter;
        private System.Windows.Forms.ToolStripSeparator sweptDeltaCenterSeparator;
        private NumericRMenuItem sweptDeltaStart;
        private System.Windows.Forms.ToolStripSeparator sweptDeltaStartSeparator;
        private NumericRMenuItem sweptDeltaStop;
        private System.Windows.Forms.ToolStripSeparator sweptDeltaStopSeparator;
        private GroupSeparator sweptDeltaGrpSeparator;





    }
}
