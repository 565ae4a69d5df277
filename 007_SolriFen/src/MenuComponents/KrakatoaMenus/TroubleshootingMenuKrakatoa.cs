/*
 * Drives the instrument's troubleshooting mode from a side menu. Subscribing to events enters the
 * mode: it saves the current start and CW frequencies, forces default troubleshooting mode and
 * auto gain ranging, and locks the gain fields. The Exit item reverses this. Most click handlers
 * share one preamble: turn tuning mode off, leave program-hardware mode (which restarts the
 * sweep), and hide the table dialog, before setting their own middle-tier mode. Gain values flow
 * both ways: the A1, A2, B1 and B2 fields write IF gain channels 1 to 4, and change events from
 * the middle tier are marshalled back to the UI thread to refresh those fields. Most handlers set
 * SendCommit in a finally block, so it is raised even when a step fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using System.IO;
using SolriFen;
using SolriFen.MenuComponents;
using SolriFen.Events;
using static System.Windows.Forms.LinkLabel;
using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu page for the Krakatoa troubleshooting screen, built on BaseMenuControl, which supplies
    /// SystemControl, Channels, CurrentApp, TableDialogController, SendCommit and the event-log
    /// helpers used here.
    /// </summary>
    public class TroubleshootingMenuKrakatoa : BaseMenuControl
    {
        // Attribute
        protected MTEnum.PowerMeterError powerMeterError;

        /// <summary>
        /// Reads the frequency-table controller through SystemControl on every access rather than
        /// caching it, so it follows whatever the diagnostics object currently holds.
        /// </summary>
        public ITSFreqTableControl FreqTableCtrl
        {
            get
            {
                return SystemControl.Diagnostics.TroubleShooting.FreqTableControl;
            }
        }

        private string DataPath
        {
            get
            {
                // Appends a Data folder to the default data path, for example "C:\Inst" becomes
                // "C:\Inst\Data"; the separator is hard-coded as a backslash.
                return this.SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }

        /// <summary>
        /// Re-entrancy guard for SubscribeEvents: while it is true, any nested call to
        /// SubscribeEvents is ignored.
        /// </summary>
        private bool InSubscribe { get { return inSubscribe; } set { inSubscribe = value; } }

        public ITroubleShooting TroubleShooting
        {
            get
            {
                return SystemControl.Diagnostics.TroubleShooting;
            }
        }

        public IGainRanging GainRanging
        {
            get
            {
                // Resolved through the active channel's current application at each access; the
                // event subscriptions and the per-channel indexer writes in this class go through
                // this path.
                return Channels.ActiveChannel.CurrentApplication.GainRanging;
            }
        }

        private bool inSubscribe = false;

        //variables

        int a1Value = 0, a2Value = 0, b1Value = 0, b2Value = 0;
        /// <summary>
        /// dacValue backs the DACValue property.
        /// </summary>
        int dacValue = 0, lastDacValue = 0;

        /// <summary>
        /// Changes the middle-tier program-hardware flag only when it differs from the requested
        /// value, so the many callers that pass false are no-ops once the mode is already off.
        /// Leaving the mode restarts the sweep; entering it holds the channel.
        /// </summary>
        private void SetInProgramHardwareMode(bool mode)
        {
            try
            {
                if (mode != TroubleShooting.InProgramHardwareMode)
                {
                    TroubleShooting.InProgramHardwareMode = mode;

                    if (TroubleShooting.InProgramHardwareMode == false)
                    {
                        ActiveChannel.Hold.RestartSweep();
                    }
                    else
                    {
                        ActiveChannel.Hold.HoldChannel();
                    }

                }
            }
            catch (System.Exception ex)
            {
                // Failures are echoed to the console and rethrown; the click handlers that call
                // this catch and log them.
                System.Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                // Raised even when the mode did not change or the call threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Fixed-gain toggle: Selection2 (labelled "Off" in the designer) locks the DAC field and
        /// clears fixed-gain mode, and any other selection unlocks it and sets the mode. This
        /// handler does not set SendCommit.
        /// </summary>
        private void fixedGainTO_Click(object sender, EventArgs e)
        {
            // Assumes the sender is a ToggleRMenuItem; the cast throws for any other sender.
            GUIEnum.ToggleSel toggleSel = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;
            if (toggleSel == GUIEnum.ToggleSel.Selection2)
            {
                dacValuePE.Enabled = false;
                TroubleShooting.TSFixedGainMode = false;
            }
            else
            {
                dacValuePE.Enabled = true;
                TroubleShooting.TSFixedGainMode = true;
            }
        }

        /// <summary>
        /// Auto/Manual toggle, hidden in the designer. Whichever side is picked, default gain
        /// ranging is cleared first. Auto then runs the shared auto path and locks the four gain
        /// fields; Manual unlocks them and switches the middle tier to manual mode.
        /// </summary>
        private void AutoTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel toggleSel = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;
            DefaultGainRanging.RadioSelected = false;
            CurrentApp.GainRanging.DefaultGainRangingEnabled = false;
            if (toggleSel == GUIEnum.ToggleSel.Selection1)
            {
                // Auto_Click runs the preamble and sets auto mode; the fields are locked after it
                // returns.
                Auto_Click();
                A1PE.Enabled = false;
                A2PE.Enabled = false;
                B1PE.Enabled = false;
                B2PE.Enabled = false;
            }
            else
            {
                try
                {
                    A1PE.Enabled = true;
                    A2PE.Enabled = true;
                    B1PE.Enabled = true;
                    B2PE.Enabled = true;

                    // Same preamble as the other handlers: tuning off, then program-hardware off,
                    // then the table is hidden.
                    FreqTableCtrl.SetTunningMode(false);
                    SetInProgramHardwareMode(false);

                    // The table's visibility is cleared at three levels (the table control, the
                    // controller property and the change method), as in every other handler here.
                    TableDialogController.TableControl.TableVisible = false;
                    TableDialogController.TableVisible = false;
                    TableDialogController.ChangeTableVisible(false);

                    // Auto is disabled before the mode is set to Manual.
                    CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                    CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Manual;
                }
                catch (IOException ioex)
                {
                    MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Exception ex)
                {
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Enters or leaves troubleshooting mode, and does nothing if the middle tier is already in
        /// the requested mode. The flag is written only after all steps succeed. If a step throws,
        /// the exception is logged to the console and rethrown, and the flag keeps its old value.
        /// </summary>
        private void SetInTroubleShootingMode(bool mode)
        {
            try
            {
                if (mode != TroubleShooting.InTroubleShootingMode)
                {
                    if (mode == false)
                    {
                        // On exit, the start and CW frequencies saved on entry are written back
                        // before the menu changes.
                        FreqTableCtrl.StartFreq = FreqTableCtrl.SetGetOriginalStartFrequency;
                        FreqTableCtrl.CwFrequency = FreqTableCtrl.SetGetOriginalCWFrequency;
                        // Leaving the mode navigates to SystemMenu and then to DiagnosticsMenu.
                        BaseMenuControl.sMenuCntrller.ChangeActiveMenu("SystemMenu");
                        BaseMenuControl.sMenuCntrller.ChangeActiveMenu("DiagnosticsMenu", false);
                    }
                    else
                    {
                        // On entry, the current CW and start frequencies are saved before any mode
                        // change, so that leaving the mode can restore them.
                        FreqTableCtrl.SetGetOriginalCWFrequency = FreqTableCtrl.CwFrequency;
                        FreqTableCtrl.SetGetOriginalStartFrequency = FreqTableCtrl.StartFreq;
                        // Hides the Normal, Auto and Sensitive items and their separators; they
                        // stay in the strip but are not shown while in this mode.
                        Normal.Visible = false;
                        NormalSeparator.Visible = false;
                        Auto.Visible = false;
                        AutoSeparator.Visible = false;
                        Sensitive.Visible = false;
                        SensitiveSeparator.Visible = false;

                        // Entry always starts from the Default troubleshooting mode, in both the
                        // radio selection and the frequency table.
                        DefaultMode.RadioSelected = true;
                        FreqTableCtrl.SetTSToDefaultMode();

                        // Entry also forces auto gain ranging, in both the middle tier and the
                        // radio selection.
                        CurrentApp.GainRanging.AutoGainRangingEnabled = true;
                        AutoGainRangingK.RadioSelected = true;
                        CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Auto;

                        // The four gain fields and the DAC field start locked, matching auto gain
                        // ranging and fixed gain being off.
                        A1PE.Enabled = false;
                        A2PE.Enabled = false;
                        B1PE.Enabled = false;
                        B2PE.Enabled = false;
                        dacValuePE.Enabled = false;

                        // The gain fields are shown as 0. The DAC field instead shows the value
                        // currently held by the middle tier.
                        A1PE.DNumericVal = 0;
                        A2PE.DNumericVal = 0;
                        B1PE.DNumericVal = 0;
                        B2PE.DNumericVal = 0;
                        dacValuePE.DNumericVal = TroubleShooting.TSDACValue;
                    }


                    // Written last, so a failure earlier in the method leaves the mode unchanged.
                    TroubleShooting.InTroubleShootingMode = mode;

                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                // Set whether or not the mode changed.
                SendCommit = true;
            }

        }

        /// <summary>
        /// Builds the designer items. Program Hardware starts disabled. The labels are rewritten
        /// after InitializeComponent; the Exit label is split over two lines here, whereas the
        /// designer sets it on one line.
        /// </summary>
        public TroubleshootingMenuKrakatoa()
        {
            InitializeComponent();
            programHardwareFunc.Enabled = false;

            Port2.ParamLabel = "Port 2";
            LOIF.ParamLabel = "LO/IF";
            Port1.ParamLabel = "Port 1";
            exitFunc.ParamLabel = "Exit" + System.Environment.NewLine + "Troubleshooting Mode";

        }

        /// <summary>
        /// When subscribing (and not already inside a subscribe), this enters troubleshooting mode,
        /// attaches the two gain-ranging handlers, and then pulls the current values into the
        /// fields. When unsubscribing, it only hides the table dialog if it is visible.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            if (!InSubscribe)
            {
                base.SubscribeEvents(subscribe);

                if (subscribe)
                {
                    // The guard is held only while the mode is being entered, so that menu changes
                    // triggered from inside do not re-enter this method.
                    InSubscribe = true;
                    SetInTroubleShootingMode(true);
                    InSubscribe = false;
                    GainRanging.IFGainRangingValueChangedEvent += new EventHandler<TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>>(GainRanging_IFGainRangingValueChangedEvent);
                    GainRanging.AutoGainRangingEnabledChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(GainRanging_AutoGainRangingEnabledChangedEvent);
                    // Reads the current state after the handlers are attached, so the fields start
                    // in step with the middle tier.
                    updateLocalVariables();
                }
                else
                    if (TableDialogController.TableVisible)
                    TableDialogController.TableVisible = false;

            }
        }

        /// <summary>
        /// The event can arrive off the UI thread. In that case it re-posts itself asynchronously
        /// with BeginInvoke and returns; the second pass runs on the UI thread and applies the
        /// value.
        /// </summary>
        private void GainRanging_AutoGainRangingEnabledChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GainRangingAutoGainRangingEnabledChangedInvoke(GainRanging_AutoGainRangingEnabledChangedEvent), new object[] { sender, e });
            }
            else
                updateGainRangingEn(e.ParamValue);
        }

        /// <summary>
        /// Receives the auto-gain-ranging state, both from the change event and from
        /// updateLocalVariables; no field is updated from it here.
        /// </summary>
        private void updateGainRangingEn(bool GREn)
        {
            try
            {
                if (GREn == true)
                {
                }
                else
                {
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged, not rethrown.
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Same marshalling as the auto-enabled handler: off the UI thread it re-posts through
        /// BeginInvoke; on the UI thread it applies the channel value.
        /// </summary>
        private void GainRanging_IFGainRangingValueChangedEvent(object sender, TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GainRangingIFGainRangingValueChangedInvoke(GainRanging_IFGainRangingValueChangedEvent), new object[] { sender, e });
            }
            else
                updateGainRangingValue(e.Arg1, e.Arg2);
        }

        /// <summary>
        /// Maps gain channels 1 to 4 onto A1, A2, B1 and B2 in that order; any other channel value
        /// is ignored. For example, channel 3 with value 12 sets B1Value to 12, which also sets
        /// B1PE.DielectricVal to 12 and refreshes the text.
        /// </summary>
        private void updateGainRangingValue(UInt16 GRValue, MTEnum.GainRangingChannelEnum GRChannel)
        {
            try
            {
                switch (GRChannel)
                {
                    case MTEnum.GainRangingChannelEnum.GainRangingChannel_1:
                        A1Value = GRValue;
                        break;
                    case MTEnum.GainRangingChannelEnum.GainRangingChannel_2:
                        A2Value = GRValue;
                        break;
                    case MTEnum.GainRangingChannelEnum.GainRangingChannel_3:
                        B1Value = GRValue;
                        break;
                    case MTEnum.GainRangingChannelEnum.GainRangingChannel_4:
                        B2Value = GRValue;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Pulls the auto-enabled flag and the IF gain value of each of the four channels through
        /// the same update methods the events use, so the initial state and later events are
        /// handled the same way.
        /// </summary>
        protected override void updateLocalVariables()
        {
            updateGainRangingEn(GainRanging.AutoGainRangingEnabled);
            updateGainRangingValue(GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_1].IFGainRangingValue, MTEnum.GainRangingChannelEnum.GainRangingChannel_1);
            updateGainRangingValue(GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_2].IFGainRangingValue, MTEnum.GainRangingChannelEnum.GainRangingChannel_2);
            updateGainRangingValue(GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_3].IFGainRangingValue, MTEnum.GainRangingChannelEnum.GainRangingChannel_3);
            updateGainRangingValue(GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_4].IFGainRangingValue, MTEnum.GainRangingChannelEnum.GainRangingChannel_4);
        }

        private int DACValue
        {
            // Stores the value, mirrors it into the DAC field's DielectricVal and refreshes the
            // text.
            set { dacValue = value; dacValuePE.DielectricVal = value; UpdateTextBox(); }
            get { return dacValue; }
        }

        /// <summary>
        /// Handles an edit to the DAC field (range 0 to 65536 in the designer). The value is
        /// written back to the field, then pushed to the middle tier as a long. Any failure,
        /// including a wrong event type in the cast, is only written to the console.
        /// </summary>
        private void dacValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the event argument is not a NumericItemEvent; the catch below
                // handles it.
                SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
                dacValuePE.DNumericVal = ev.DNumericVal;
                TroubleShooting.TSDACValue = (long)dacValuePE.DNumericVal;
                UpdateTextBox();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            finally
            {
                // Raised even when the cast or the write fails.
                SendCommit = true;
            }
        }

        private int A1Value
        {
            // Same mirror pattern as DACValue: the field, the control's DielectricVal and the text
            // are updated together.
            set { a1Value = value; A1PE.DielectricVal = value; UpdateTextBox(); }
            get { return a1Value; }
        }

        private int A2Value
        {
            set { a2Value = value; A2PE.DielectricVal = value; UpdateTextBox(); }
            get { return a2Value; }
        }

        private int B1Value
        {
            set { b1Value = value; B1PE.DielectricVal = value; UpdateTextBox(); }
            get { return b1Value; }
        }
        private int B2Value
        {
            set { b2Value = value; B2PE.DielectricVal = value; UpdateTextBox(); }
            get { return b2Value; }
        }

        /// <summary>
        /// Writes the A1 edit into gain channel 1. The designer limits the field to 0 to 255, which
        /// fits the ushort cast; a value of 37 becomes channel 1 = 37. If the middle tier then
        /// raises IFGainRangingValueChangedEvent, the value returns through updateGainRangingValue.
        /// </summary>
        private void A1PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
                A1PE.DNumericVal = ev.DNumericVal;
                // The cast to ushort truncates any fractional part; the field uses zero decimal
                // places.
                GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_1].IFGainRangingValue = (ushort)ev.DNumericVal;
                UpdateTextBox();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same as the A1 handler, but for gain channel 2.
        /// </summary>
        private void A2PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
                A2PE.DNumericVal = ev.DNumericVal;
                GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_2].IFGainRangingValue = (ushort)ev.DNumericVal;
                UpdateTextBox();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same as the A1 handler, but for gain channel 3.
        /// </summary>
        private void B1PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
                B1PE.DNumericVal = ev.DNumericVal;
                GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_3].IFGainRangingValue = (ushort)ev.DNumericVal;
                UpdateTextBox();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same as the A1 handler, but for gain channel 4.
        /// </summary>
        private void B2PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
                B2PE.DNumericVal = ev.DNumericVal;
                GainRanging[MTEnum.GainRangingChannelEnum.GainRangingChannel_4].IFGainRangingValue = (ushort)ev.DNumericVal;
                UpdateTextBox();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Leaves troubleshooting mode. Step order: program-hardware off, Default radio selected,
        /// Krakatoa mode cleared, tuning off, auto gain ranging on; then
        /// SetInTroubleShootingMode(false) restores the frequencies and changes menu; finally fixed
        /// gain is reset to Off. There is no try block here, so exceptions rethrown by the mode
        /// setters reach the caller.
        /// </summary>
        private void exitFunc_Click(object sender, EventArgs e)
        {
            SetInProgramHardwareMode(false);
            DefaultMode.RadioSelected = true;
            SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingModeKrakatoa(MTEnum.TS_MODE.TS_MODE_NONE, MTEnum.PORT_STATE.NO_STATE);
            FreqTableCtrl.SetTunningMode(false);

            CurrentApp.GainRanging.AutoGainRangingEnabled = true;
            CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Auto;
            SetInTroubleShootingMode(false);

            // Puts the fixed-gain toggle, the DAC field lock and the middle-tier flag back in
            // their designer defaults.
            fixedGainTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            dacValuePE.Enabled = false;
            TroubleShooting.TSFixedGainMode = false;
        }

        /// <summary>
        /// Toggles the program-hardware table. If the table is hidden, it enters program-hardware
        /// mode, loads the ProgramHardwareTableKrakatoa table, shows it and sets the middle-tier
        /// mode. Otherwise it leaves the mode and hides the table. Failures are logged with a
        /// prefix, and SendCommit is raised only through SetInProgramHardwareMode.
        /// </summary>
        private void programHardwareFunc_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                if (TableDialogController.TableControl.TableVisible == false)
                {
                    /*Set Troubleshooting mode to ProgramHardware mode and load the table*/
                    SetInProgramHardwareMode(true);
                    // The table is loaded before it is made visible.
                    TableDialogController.ChangeTable("ProgramHardwareTableKrakatoa");
                    TableDialogController.TableControl.TableVisible = true;
                    TableDialogController.TableVisible = true;
                    TableDialogController.ChangeTableVisible(true);
                    SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.ProgramHardwareMode);

                }
                else
                {
                    SetInProgramHardwareMode(false);

                    TableDialogController.TableControl.TableVisible = false;
                    TableDialogController.TableVisible = false;
                    TableDialogController.ChangeTableVisible(false);
                }
            }
            catch (System.Exception exc)
            {
                WriteErrorToEventLog("Problem when load programHardwareTableKrakatoa: " + exc.Message);
            }
        }

        /// <summary>
        /// Returns to the Default troubleshooting mode: shared preamble, then the middle-tier mode
        /// is set to None and the frequency table is set to its troubleshooting default.
        /// </summary>
        private void DefaultMode_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);
                SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.TroubleshootingMode_None);
                FreqTableCtrl.SetTSToDefaultMode();
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Selects the reference-VCO board for tuning (the LO/IF item). Tuning mode is turned on,
        /// where the other handlers turn it off. This handler does not set SendCommit.
        /// </summary>
        private void LOTunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(true);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetBoardTypeKrakatoa(MTEnum.TS_BOARD_TYPE.TS_REF_VCO);

            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same as the LO/IF handler, but selects the Port 1 board.
        /// </summary>
        private void Port1TunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(true);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetBoardTypeKrakatoa(MTEnum.TS_BOARD_TYPE.TS_PORT1_MODE);

            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same as the LO/IF handler, but selects the Port 2 board.
        /// </summary>
        private void Port2TunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(true);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetBoardTypeKrakatoa(MTEnum.TS_BOARD_TYPE.TS_PORT2_MODE);
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Click adapter so the Auto item can share Auto_Click with the toggle and the Krakatoa
        /// Auto item.
        /// </summary>
        private void Auto_Click(object sender, EventArgs e)
        {
            Auto_Click();
        }

        /// <summary>
        /// Shared auto path: the preamble, then auto gain ranging enabled and mode set to Auto, in
        /// that order.
        /// </summary>
        private void Auto_Click()
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                CurrentApp.GainRanging.AutoGainRangingEnabled = true;
                CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Auto;
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Selects default gain ranging: the preamble, then default enabled and auto disabled. The
        /// three Krakatoa radio items are set by hand so that only Default shows as selected. The
        /// gain ranging mode itself is not changed here.
        /// </summary>
        private void Default_Click()
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                CurrentApp.GainRanging.DefaultGainRangingEnabled = true;
                CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                AutoGainRangingK.RadioSelected = false;
                ManualGainRangingK.RadioSelected = false;

                DefaultGainRanging.RadioSelected = true;
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Preamble, then auto off and mode set to Normal.
        /// </summary>
        private void Normal_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Normal;
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Preamble, then auto off and mode set to Sensitive.
        /// </summary>
        private void Sensitive_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Sensitive;
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Forwards to Default_Click, which also serves other callers without event arguments.
        /// </summary>
        private void DefaultGainRanging_Click(object sender, EventArgs e)
        {
            Default_Click();
        }

        /// <summary>
        /// Krakatoa Auto item: clears default gain ranging, updates the radio states, enables auto,
        /// then runs the shared auto path and locks the four gain fields. There is no finally block
        /// here, but Auto_Click raises SendCommit itself.
        /// </summary>
        private void AutoGainRangingK_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableCtrl.SetTunningMode(false);
                DefaultGainRanging.RadioSelected = false;
                CurrentApp.GainRanging.DefaultGainRangingEnabled = false;
                ManualGainRangingK.RadioSelected = false;
                CurrentApp.GainRanging.AutoGainRangingEnabled = true;
                AutoGainRangingK.RadioSelected = true;
                Auto_Click();

                A1PE.Enabled = false;
                A2PE.Enabled = false;
                B1PE.Enabled = false;
                B2PE.Enabled = false;
            }
            catch (System.Exception exp)
            {
                WriteErrorToEventLog(exp);
            }
        }

        /// <summary>
        /// Krakatoa Manual item: clears default and auto, unlocks the four gain fields, runs the
        /// preamble and sets Manual mode last. Failures go to the event log, and SendCommit is
        /// raised in every case.
        /// </summary>
        private void ManualGainRangingK_Click(object sender, EventArgs e)
        {
            try
            {
                // Tuning mode is turned off here and again before the preamble.
                FreqTableCtrl.SetTunningMode(false);
                DefaultGainRanging.RadioSelected = false;
                CurrentApp.GainRanging.DefaultGainRangingEnabled = false;
                AutoGainRangingK.RadioSelected = false;
                CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                ManualGainRangingK.RadioSelected = true;

                A1PE.Enabled = true;
                A2PE.Enabled = true;
                B1PE.Enabled = true;
                B2PE.Enabled = true;

                FreqTableCtrl.SetTunningMode(false);
                SetInProgramHardwareMode(false);

                TableDialogController.TableControl.TableVisible = false;
                TableDialogController.TableVisible = false;
                TableDialogController.ChangeTableVisible(false);

                CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.GainRangingModeEnum_Manual;
            }
            catch (System.Exception exp)
            {
                WriteErrorToEventLog(exp);
            }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Delegate signatures matching the two gain-ranging handlers, so BeginInvoke can re-post
        /// them to the UI thread.
        /// </summary>
        private delegate void GainRangingAutoGainRangingEnabledChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void GainRangingIFGainRangingValueChangedInvoke(object sender, TwoParamEventArgs<UInt16, MTEnum.GainRangingChannelEnum> e);
        /// <summary>
        /// Disposes the components container, if one was created, before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Nothing in the shown code assigns this, so the check in Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        #region Generated Code

        private SolriFen.MenuComponents.SubRMenuItem exitFunc;
        private System.Windows.Forms.ToolStripSeparator exitFuncSeparator;
        private SolriFen.MenuComponents.SubRMenuItem programHardwareFunc;
        private System.Windows.Forms.ToolStripSeparator programHardwareFuncSeparator;
        private SolriFen.MenuComponents.MenuLabel tsModeLabel;
        private System.Windows.Forms.ToolStripSeparator tsModeSeparator;
        private SolriFen.MenuComponents.SubRMenuItem DefaultMode;
        private System.Windows.Forms.ToolStripSeparator defaultSeparator;
        private SolriFen.MenuComponents.SubRMenuItem Port1;
        private System.Windows.Forms.ToolStripSeparator Port1Separator;
        private SolriFen.MenuComponents.SubRMenuItem LOIF;
        private System.Windows.Forms.ToolStripSeparator LOIFSeparator;
        private SolriFen.MenuComponents.SubRMenuItem Port2;
        private SolriFen.MenuComponents.MenuLabel GaingRangingLabel;
        private System.Windows.Forms.ToolStripSeparator GaingRangingSeparator;
        /// <summary>
        /// GroupSeparator draws a coloured line (dark blue here) that closes the Analog Monitor
        /// group before the Gain Ranging label.
        /// </summary>
        private SolriFen.MenuComponents.GroupSeparator ReferenceVCOTunningModeSeparator;
        private SolriFen.MenuComponents.SubRMenuItem Auto;
        private System.Windows.Forms.ToolStripSeparator AutoSeparator;
        private SolriFen.MenuComponents.SubRMenuItem Normal;
        private System.Windows.Forms.ToolStripSeparator NormalSeparator;
        private SolriFen.MenuComponents.SubRMenuItem Sensitive;
        private SolriFen.MenuComponents.GroupSeparator SensitiveSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem AutoTO;
        private System.Windows.Forms.ToolStripSeparator AutoTOSeparator;
        /// <summary>
        /// The four gain fields A1, A2, B1 and B2 edit IF gain channels 1 to 4. The designer sets
        /// their range to 0 to 255 with a step of 1.
        /// </summary>
        private SolriFen.MenuComponents.NumericRMenuItem A1PE;
        private System.Windows.Forms.ToolStripSeparator A1Separator;
        private SolriFen.MenuComponents.NumericRMenuItem A2PE;
        private System.Windows.Forms.ToolStripSeparator A2Separator;
        private SolriFen.MenuComponents.NumericRMenuItem B1PE;
        private System.Windows.Forms.ToolStripSeparator B1Separator;
        private SolriFen.MenuComponents.NumericRMenuItem B2PE;
        private System.Windows.Forms.ToolStripSeparator B2Separator;
        private SolriFen.MenuComponents.ToggleRMenuItem fixedGainTO;
        private System.Windows.Forms.ToolStripSeparator fixedGainSeparator;
        /// <summary>
        /// DAC field, ranging from 0 to 65536, with a small step of 1 and a large step of 5; it is
        /// enabled only while fixed gain is On.
        /// </summary>
        private SolriFen.MenuComponents.NumericRMenuItem dacValuePE;
        private System.Windows.Forms.ToolStripSeparator dacValueSeparator;
        private SolriFen.MenuComponents.SubRMenuItem DefaultGainRanging;
        private System.Windows.Forms.ToolStripSeparator DefaultGRSeparator;
        private System.Windows.Forms.ToolStripSeparator AutoGRSeparator;
        private System.Windows.Forms.ToolStripSeparator ManualGRSeparator;
        private SolriFen.MenuComponents.SubRMenuItem AutoGainRangingK;
        private SolriFen.MenuComponents.SubRMenuItem ManualGainRangingK;
        private SolriFen.MenuComponents.MenuLabel AnalogMonitorLinesLabel;
        private System.Windows.Forms.ToolStripSeparator AnalogMonitorSeparator;

        /// <summary>
        /// Creates every item and adds it to rMenuStrip, whose AddRange order is the on-screen
        /// order. Items whose RadioGroupName strings are equal form one radio group. Port 1, LO/IF
        /// and Port 2 open the AnalogMonitorLines submenu.
        /// </summary>
        private void InitializeComponent()
        {

            this.exitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.exitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.programHardwareFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.programHardwareFuncSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.tsModeLabel = new SolriFen.MenuComponents.MenuLabel();
            this.tsModeSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.DefaultMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.defaultSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.Port1 = new SolriFen.MenuComponents.SubRMenuItem();
            this.Port1Separator = new System.Windows.Forms.ToolStripSeparator();

            this.LOIF = new SolriFen.MenuComponents.SubRMenuItem();
            this.LOIFSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.Port2 = new SolriFen.MenuComponents.SubRMenuItem();

            this.GaingRangingSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.GaingRangingLabel = new SolriFen.MenuComponents.MenuLabel();
            this.ReferenceVCOTunningModeSeparator = new SolriFen.MenuComponents.GroupSeparator();

            this.Auto = new SolriFen.MenuComponents.SubRMenuItem();
            this.AutoSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.NormalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Normal = new SolriFen.MenuComponents.SubRMenuItem();

            this.Sensitive = new SolriFen.MenuComponents.SubRMenuItem();
            this.SensitiveSeparator = new SolriFen.MenuComponents.GroupSeparator();

            this.AutoTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.AutoTOSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.A1PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.A1Separator = new System.Windows.Forms.ToolStripSeparator();

            this.A2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.A2PE = new SolriFen.MenuComponents.NumericRMenuItem();

            this.B1PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.B2PE = new SolriFen.MenuComponents.NumericRMenuItem();

            this.B1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.B2Separator = new System.Windows.Forms.ToolStripSeparator();

            this.fixedGainTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.fixedGainSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.dacValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.dacValueSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.DefaultGainRanging = new SolriFen.MenuComponents.SubRMenuItem();
            this.DefaultGRSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.AutoGRSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.ManualGRSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.AutoGainRangingK = new SolriFen.MenuComponents.SubRMenuItem();

            this.ManualGainRangingK = new SolriFen.MenuComponents.SubRMenuItem();

            this.AnalogMonitorLinesLabel = new SolriFen.MenuComponents.MenuLabel();
            this.AnalogMonitorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuTitleStrip
            //
            this.menuTitleStrip.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuTitleStrip.MenuTitle = "Troubleshooting";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            this.menuTitleStrip.Text = "Troubleshooting";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.BackColor = System.Drawing.Color.IndianRed;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                        this.tsModeLabel,
                                                        this.tsModeSeparator,

                                                        this.DefaultMode,
                                                        this.defaultSeparator,

                                                        this.programHardwareFunc,
                                                        this.programHardwareFuncSeparator,

                                                        this.AnalogMonitorLinesLabel,
                                                        this.AnalogMonitorSeparator,

                                                        this.Port1,
                                                        this.Port1Separator,

                                                        this.LOIF,
                                                        this.LOIFSeparator,

                                                        this.Port2,
                                                        this.ReferenceVCOTunningModeSeparator,

                                                        this.GaingRangingLabel,
                                                        this.GaingRangingSeparator,

                                                        this.DefaultGainRanging,
                                                        this.DefaultGRSeparator,

                                                        this.AutoGainRangingK,
                                                        this.AutoGRSeparator,

                                                        this.ManualGainRangingK,
                                                        this.ManualGRSeparator,

                                                        this.AutoTO,
                                                        this.AutoTOSeparator,

                                                        this.A1PE,
                                                        this.A1Separator,

                                                        this.A2PE,
                                                        this.A2Separator,

                                                        this.B1PE,
                                                        this.B1Separator,

                                                        this.B2PE,
                                                        this.B2Separator,

                                                        this.fixedGainTO,
                                                        this.fixedGainSeparator,

                                                        this.dacValuePE,
                                                        this.dacValueSeparator,

                                                        this.Auto,
                                                        this.AutoSeparator,

                                                        this.Normal,
                                                        this.NormalSeparator,

                                                        this.Sensitive,
                                                        this.SensitiveSeparator,

                                                        this.exitFunc,
                                                        this.exitFuncSeparator
                                                        });
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1359);

            this.menuReturnStrip1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            //
            // scrollablePanel
            //
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 683);
            // 
            // exitFunc
            //
            this.exitFunc.ActiveItem = false;
            this.exitFunc.AutoSize = false;
            this.exitFunc.HasAssociatedTable = false;
            this.exitFunc.Name = "exitFunc";
            this.exitFunc.NeedRedraw = true;
            this.exitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.exitFunc.ParamLabel = "Exit Troubleshooting Mode";
            this.exitFunc.RadioGroupName = null;
            this.exitFunc.RadioSelected = false;
            this.exitFunc.Rollover = false;
            this.exitFunc.ShowChecked = false;
            this.exitFunc.ShowHasSubMenu = false;
            this.exitFunc.ShowRadio = true;
            this.exitFunc.Size = new System.Drawing.Size(198, 58);
            this.exitFunc.SubMenuName = null;
            this.exitFunc.TableName = null;
            this.exitFunc.Text = "Exit Troubleshooting Mode";
            this.exitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.exitFunc.Click += new System.EventHandler(this.exitFunc_Click);
            //
            // exitFuncSeparator
            //
            this.exitFuncSeparator.Name = "exitFuncSeparator";
            this.exitFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // programHardwareFunc
            //
            this.programHardwareFunc.ActiveItem = false;
            this.programHardwareFunc.AutoSize = false;
            this.programHardwareFunc.HasAssociatedTable = false;
            this.programHardwareFunc.IsRadio = true;
            this.programHardwareFunc.Name = "programHardwareFunc";
            this.programHardwareFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.programHardwareFunc.ParamLabel = "Program Hardware";
            this.programHardwareFunc.RadioGroupName = "-- TS Mode --";
            this.programHardwareFunc.RadioSelected = false;
            this.programHardwareFunc.Rollover = false;
            this.programHardwareFunc.ShowChecked = false;
            this.programHardwareFunc.ShowHasSubMenu = false;
            this.programHardwareFunc.ShowRadio = true;
            this.programHardwareFunc.Size = new System.Drawing.Size(198, 58);
            this.programHardwareFunc.SubMenuName = null;
            this.programHardwareFunc.TableName = null;
            this.programHardwareFunc.Text = "Program Hardware";
            this.programHardwareFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.programHardwareFunc.Click += new System.EventHandler(this.programHardwareFunc_Click);

            this.programHardwareFuncSeparator.Name = "programHardwareFuncSeparator";
            this.programHardwareFuncSeparator.Size = new System.Drawing.Size(179, 6);

            this.tsModeLabel.AutoSize = false;
            this.tsModeLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsModeLabel.ForeColor = System.Drawing.Color.Blue;
            this.tsModeLabel.Name = "tsModeLabel";
            this.tsModeLabel.ParamLabel = "-- TS Mode --";
            this.tsModeLabel.Size = new System.Drawing.Size(196, 19);
            this.tsModeLabel.Text = "-- TS Mode --";

            this.tsModeSeparator.Name = "tsModeSeparator";
            this.tsModeSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // DefaultMode
            //
            this.DefaultMode.ActiveItem = false;
            this.DefaultMode.AutoSize = false;
            this.DefaultMode.HasAssociatedTable = false;
            this.DefaultMode.IsRadio = true;
            this.DefaultMode.Name = "DefaultMode";
            this.DefaultMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DefaultMode.ParamLabel = "Default";
            this.DefaultMode.RadioGroupName = "-- TS Mode --";
            this.DefaultMode.RadioSelected = true;
            this.DefaultMode.Rollover = false;
            this.DefaultMode.ShowChecked = false;
            this.DefaultMode.ShowHasSubMenu = false;
            this.DefaultMode.ShowRadio = true;
            this.DefaultMode.Size = new System.Drawing.Size(198, 58);
            this.DefaultMode.SubMenuName = null;
            this.DefaultMode.TableName = null;
            this.DefaultMode.Text = "Default";
            this.DefaultMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DefaultMode.Click += new System.EventHandler(this.DefaultMode_Click);

            this.defaultSeparator.Name = "defaultSeparator";
            this.defaultSeparator.Size = new System.Drawing.Size(179, 6);

            this.Port1.ActiveItem = false;
            this.Port1.AutoSize = false;
            this.Port1.HasAssociatedTable = false;
            this.Port1.IsRadio = true;
            this.Port1.Name = "Port1";
            this.Port1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Port1.ParamLabel = "Port 1";
            this.Port1.RadioGroupName = "-- TS Mode --";
            this.Port1.RadioSelected = false;
            this.Port1.Rollover = false;
            this.Port1.ShowChecked = false;
            this.Port1.ShowHasSubMenu = true;
            this.Port1.ShowRadio = false;
            this.Port1.Size = new System.Drawing.Size(198, 58);
            this.Port1.SubMenuName = "AnalogMonitorLines";
            this.Port1.TableName = null;
            this.Port1.Text = "Port 1";
            this.Port1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Port1.Click += new System.EventHandler(this.Port1TunningMode_Click);

            this.Port1Separator.Name = "Port1Separator";
            this.Port1Separator.Size = new System.Drawing.Size(179, 6);
            // 
            // LOIF
            //
            this.LOIF.ActiveItem = false;
            this.LOIF.AutoSize = false;
            this.LOIF.HasAssociatedTable = false;
            this.LOIF.IsRadio = true;
            this.LOIF.Name = "LOIF";
            this.LOIF.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LOIF.ParamLabel = "LO/IF";
            this.LOIF.RadioGroupName = "-- TS Mode --";
            this.LOIF.RadioSelected = false;
            this.LOIF.Rollover = false;
            this.LOIF.ShowChecked = false;
            this.LOIF.ShowHasSubMenu = true;
            this.LOIF.ShowRadio = false;
            this.LOIF.Size = new System.Drawing.Size(198, 58);
            this.LOIF.SubMenuName = "AnalogMonitorLines";
            this.LOIF.TableName = null;
            this.LOIF.Text = "LO/IF";
            this.LOIF.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.LOIF.Click += new System.EventHandler(this.LOTunningMode_Click);


            this.LOIFSeparator.Name = "LOIFSeparator";
            this.LOIFSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Port2
            //
            this.Port2.ActiveItem = false;
            this.Port2.AutoSize = false;
            this.Port2.HasAssociatedTable = false;
            this.Port2.IsRadio = true;
            this.Port2.Name = "Port2";
            this.Port2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Port2.ParamLabel = "Port 2";
            this.Port2.RadioGroupName = "-- TS Mode --";
            this.Port2.RadioSelected = false;
            this.Port2.Rollover = false;
            this.Port2.ShowChecked = false;
            this.Port2.ShowHasSubMenu = true;
            this.Port2.ShowRadio = false;
            this.Port2.Size = new System.Drawing.Size(198, 58);
            this.Port2.SubMenuName = "AnalogMonitorLines";
            this.Port2.TableName = null;
            this.Port2.Text = "Port 2";
            this.Port2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Port2.Click += new System.EventHandler(this.Port2TunningMode_Click);
            // 
            // GaingRangingSeparator
            //
            this.GaingRangingSeparator.Name = "GaingRangingSeparator";
            this.GaingRangingSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // GaingRangingLabel
            // 
            this.GaingRangingLabel.AutoSize = false;
            this.GaingRangingLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GaingRangingLabel.ForeColor = System.Drawing.Color.Blue;
            this.GaingRangingLabel.Name = "GaingRangingLabel";
            this.GaingRangingLabel.ParamLabel = "-- Gain Ranging --";
            this.GaingRangingLabel.Size = new System.Drawing.Size(196, 19);
            this.GaingRangingLabel.Text = "-- Gain Ranging --";
            // 
            // ReferenceVCOTunningModeSeparator
            //

            this.ReferenceVCOTunningModeSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ReferenceVCOTunningModeSeparator.Name = "ReferenceVCOTunningModeSeparator";
            this.ReferenceVCOTunningModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Auto
            // 
            this.Auto.ActiveItem = false;
            this.Auto.AutoSize = false;
            this.Auto.HasAssociatedTable = false;
            this.Auto.IsRadio = true;
            this.Auto.Name = "Auto";
            this.Auto.NeedRedraw = true;
            this.Auto.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Auto.ParamLabel = "Auto";
            this.Auto.RadioGroupName = "-- Gain Ranging --";
            this.Auto.RadioSelected = false;
            this.Auto.Rollover = false;
            this.Auto.ShowChecked = false;
            this.Auto.ShowHasSubMenu = false;
            this.Auto.ShowRadio = true;
            this.Auto.Size = new System.Drawing.Size(198, 58);
            this.Auto.SubMenuName = null;
            this.Auto.TableName = null;
            this.Auto.Text = "Auto";
            this.Auto.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Auto.Click += new System.EventHandler(this.Auto_Click);

            this.AutoSeparator.Name = "AutoSeparator";
            this.AutoSeparator.Size = new System.Drawing.Size(179, 6);

            this.NormalSeparator.Name = "NormalSeparator";
            this.NormalSeparator.Size = new System.Drawing.Size(179, 6);
            //
            //normal
            //
            this.Normal.ActiveItem = false;
            this.Normal.AutoSize = false;
            this.Normal.HasAssociatedTable = false;
            this.Normal.IsRadio = true;
            this.Normal.Name = "Normal";
            this.Normal.NeedRedraw = true;
            this.Normal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Normal.ParamLabel = "Normal";
            this.Normal.RadioGroupName = "-- Gain Ranging --";
            this.Normal.RadioSelected = false;
            this.Normal.Rollover = false;
            this.Normal.ShowChecked = false;
            this.Normal.ShowHasSubMenu = false;
            this.Normal.ShowRadio = true;
            this.Normal.Size = new System.Drawing.Size(198, 58);
            this.Normal.SubMenuName = null;
            this.Normal.TableName = null;
            this.Normal.Text = "Normal";
            this.Normal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // Sensitive
            // 
            this.Sensitive.ActiveItem = false;
            this.Sensitive.AutoSize = false;
            this.Sensitive.HasAssociatedTable = false;
            this.Sensitive.IsRadio = true;
            this.Sensitive.Name = "Sensitive";
            this.Sensitive.NeedRedraw = true;
            this.Sensitive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Sensitive.ParamLabel = "Sensitive";
            this.Sensitive.RadioGroupName = "-- Gain Ranging --";
            this.Sensitive.RadioSelected = false;
            this.Sensitive.Rollover = false;
            this.Sensitive.ShowChecked = false;
            this.Sensitive.ShowHasSubMenu = false;
            this.Sensitive.ShowRadio = true;
            this.Sensitive.Size = new System.Drawing.Size(198, 58);
            this.Sensitive.SubMenuName = null;
            this.Sensitive.TableName = null;
            this.Sensitive.Text = "Sensitive";
            this.Sensitive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Sensitive.Click += new System.EventHandler(this.Sensitive_Click);

            //
            // SensitiveSeparator
            //
            this.SensitiveSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.SensitiveSeparator.Name = "SensitiveSeparator";
            this.SensitiveSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // AutoTO
            // 
            this.AutoTO.ActiveItem = false;
            this.AutoTO.AutoSize = false;
            this.AutoTO.HasAssociatedTable = false;
            this.AutoTO.Name = "AutoTO";
            this.AutoTO.NeedRedraw = true;
            this.AutoTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AutoTO.ParamLabel = "Select Auto/Manual";
            this.AutoTO.RadioGroupName = null;
            this.AutoTO.RadioSelected = false;
            this.AutoTO.Rollover = false;
            this.AutoTO.ShowChecked = false;
            this.AutoTO.ShowHasSubMenu = false;
            this.AutoTO.ShowRadio = true;
            this.AutoTO.Size = new System.Drawing.Size(198, 58);
            this.AutoTO.SubMenuName = null;
            this.AutoTO.TableName = null;
            this.AutoTO.Text = "Select Auto/Manual";
            this.AutoTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.AutoTO.ToggleSel1 = "Auto";
            this.AutoTO.ToggleSel2 = "Manual";
            this.AutoTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.AutoTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.AutoTO.Visible = false;
            this.AutoTO.Click += new System.EventHandler(this.AutoTO_Click);

            this.AutoTOSeparator.Name = "AutoTOSeparator";
            this.AutoTOSeparator.Size = new System.Drawing.Size(179, 6);
            this.AutoTOSeparator.Visible = false;
            // 
            // A1PE
            // 
            this.A1PE.ActiveItem = false;
            this.A1PE.AutoSize = false;
            this.A1PE.DecimalPlaces = 0;
            this.A1PE.DecimalPlacesStr = "N0";
            this.A1PE.DielectricVal = 0;
            this.A1PE.DNumericVal = 0;
            this.A1PE.HasAssociatedTable = false;
            this.A1PE.LabelTrailingString = "";
            this.A1PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A1PE.MaximumVal = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.A1PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});

            this.A1PE.Name = "A1PE";
            this.A1PE.NeedRedraw = true;
            this.A1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.A1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.A1PE.ParamLabel = "A1";
            this.A1PE.ParamLabelVal = null;
            this.A1PE.PreceedingString = "";
            this.A1PE.RadioGroupName = null;
            this.A1PE.RadioSelected = false;
            this.A1PE.Rollover = false;
            this.A1PE.ShowChecked = false;
            this.A1PE.ShowHasSubMenu = false;
            this.A1PE.ShowRadio = true;
            this.A1PE.Size = new System.Drawing.Size(198, 58);
            this.A1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A1PE.SubMenuName = null;
            this.A1PE.TableName = null;
            this.A1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Carriage_Return;
            this.A1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enumerater;
            this.A1PE.Text = "A1";
            this.A1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.A1PE.TrailingString = "";
            this.A1PE.NumericValueChanged += new System.EventHandler(this.A1PE_NumericValueChanged);

            this.A1Separator.Name = "A1Separator";
            this.A1Separator.Size = new System.Drawing.Size(179, 6);

            this.A2Separator.Name = "A2Separator";
            this.A2Separator.Size = new System.Drawing.Size(179, 6);
            this.A2PE.ActiveItem = false;
            this.A2PE.AutoSize = false;
            this.A2PE.DecimalPlaces = 0;
            this.A2PE.DecimalPlacesStr = "N0";
            this.A2PE.DielectricVal = 0;
            this.A2PE.DNumericVal = 0;
            this.A2PE.HasAssociatedTable = false;
            this.A2PE.LabelTrailingString = "";
            this.A2PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A2PE.MaximumVal = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.A2PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});

            this.A2PE.Name = "A2PE";
            this.A2PE.NeedRedraw = true;
            this.A2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.A2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.A2PE.ParamLabel = "A2";
            this.A2PE.ParamLabelVal = null;
            this.A2PE.PreceedingString = "";
            this.A2PE.RadioGroupName = null;
            this.A2PE.RadioSelected = false;
            this.A2PE.Rollover = false;
            this.A2PE.ShowChecked = false;
            this.A2PE.ShowHasSubMenu = false;
            this.A2PE.ShowRadio = true;
            this.A2PE.Size = new System.Drawing.Size(198, 58);
            this.A2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.A2PE.SubMenuName = null;
            this.A2PE.TableName = null;
            this.A2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Carriage_Return;
            this.A2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enumerater;
            this.A2PE.Text = "A2";
            this.A2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.A2PE.TrailingString = "";
            this.A2PE.NumericValueChanged += new System.EventHandler(this.A2PE_NumericValueChanged);
            this.B1PE.ActiveItem = false;
            this.B1PE.AutoSize = false;
            this.B1PE.DecimalPlaces = 0;
            this.B1PE.DecimalPlacesStr = "N0";
            this.B1PE.DielectricVal = 0;
            this.B1PE.DNumericVal = 0;
            this.B1PE.HasAssociatedTable = false;
            this.B1PE.LabelTrailingString = "";
            this.B1PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B1PE.MaximumVal = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.B1PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});

            this.B1PE.Name = "B1PE";
            this.B1PE.NeedRedraw = true;
            this.B1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.B1PE.ParamLabel = "B1";
            this.B1PE.ParamLabelVal = null;
            this.B1PE.PreceedingString = "";
            this.B1PE.RadioGroupName = null;
            this.B1PE.RadioSelected = false;
            this.B1PE.Rollover = false;
            this.B1PE.ShowChecked = false;
            this.B1PE.ShowHasSubMenu = false;
            this.B1PE.ShowRadio = true;
            this.B1PE.Size = new System.Drawing.Size(198, 58);
            this.B1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B1PE.SubMenuName = null;
            this.B1PE.TableName = null;
            this.B1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Carriage_Return;
            this.B1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enumerater;
            this.B1PE.Text = "B1";
            this.B1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.B1PE.TrailingString = "";
            this.B1PE.NumericValueChanged += new System.EventHandler(this.B1PE_NumericValueChanged);
            this.B2PE.ActiveItem = false;
            this.B2PE.AutoSize = false;
            this.B2PE.DecimalPlaces = 0;
            this.B2PE.DecimalPlacesStr = "N0";
            this.B2PE.DielectricVal = 0;
            this.B2PE.DNumericVal = 0;
            this.B2PE.HasAssociatedTable = false;
            this.B2PE.LabelTrailingString = "";
            this.B2PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B2PE.MaximumVal = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.B2PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});

            this.B2PE.Name = "B2PE";
            this.B2PE.NeedRedraw = true;
            this.B2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.B2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.B2PE.ParamLabel = "B2";
            this.B2PE.ParamLabelVal = null;
            this.B2PE.PreceedingString = "";
            this.B2PE.RadioGroupName = null;
            this.B2PE.RadioSelected = false;
            this.B2PE.Rollover = false;
            this.B2PE.ShowChecked = false;
            this.B2PE.ShowHasSubMenu = false;
            this.B2PE.ShowRadio = true;
            this.B2PE.Size = new System.Drawing.Size(198, 58);
            this.B2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.B2PE.SubMenuName = null;
            this.B2PE.TableName = null;
            this.B2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Carriage_Return;
            this.B2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enumerater;
            this.B2PE.Text = "B2";
            this.B2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.B2PE.TrailingString = "";
            this.B2PE.NumericValueChanged += new System.EventHandler(this.B2PE_NumericValueChanged);

            this.B1Separator.Name = "B1Separator";
            this.B1Separator.Size = new System.Drawing.Size(179, 6);

            this.B2Separator.Name = "B2Separator";
            this.B2Separator.Size = new System.Drawing.Size(179, 6);

            // 
            // fixedGainTO
            // 
            this.fixedGainTO.ActiveItem = false;
            this.fixedGainTO.AutoSize = false;
            this.fixedGainTO.HasAssociatedTable = false;
            this.fixedGainTO.Name = "fixedGainTO";
            this.fixedGainTO.NeedRedraw = true;
            this.fixedGainTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fixedGainTO.ParamLabel = "Fixed Gain";
            this.fixedGainTO.RadioGroupName = null;
            this.fixedGainTO.RadioSelected = false;
            this.fixedGainTO.Rollover = false;
            this.fixedGainTO.ShowChecked = false;
            this.fixedGainTO.ShowHasSubMenu = false;
            this.fixedGainTO.ShowRadio = true;
            this.fixedGainTO.Size = new System.Drawing.Size(198, 58);
            this.fixedGainTO.SubMenuName = null;
            this.fixedGainTO.TableName = "Fixed Gain";

            this.fixedGainTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.fixedGainTO.ToggleSel1 = "On";
            this.fixedGainTO.ToggleSel2 = "Off";
            this.fixedGainTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.fixedGainTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.fixedGainTO.Click += new System.EventHandler(this.fixedGainTO_Click);

            this.fixedGainSeparator.Name = "fixedGainSeparator";
            this.fixedGainSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dacValuePE
            // 


            this.dacValuePE.ActiveItem = false;
            this.dacValuePE.AutoSize = false;
            this.dacValuePE.DecimalPlaces = 0;
            this.dacValuePE.DecimalPlacesStr = "N0";
            this.dacValuePE.DielectricVal = 0;
            this.dacValuePE.DNumericVal = 0;
            this.dacValuePE.HasAssociatedTable = false;
            this.dacValuePE.LabelTrailingString = "";
            this.dacValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});

            this.dacValuePE.MaximumVal = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.dacValuePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dacValuePE.Name = "dacValuePE";
            this.dacValuePE.NeedRedraw = true;
            this.dacValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dacValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dacValuePE.ParamLabel = "DAC Value";
            this.dacValuePE.ParamLabelVal = null;
            this.dacValuePE.PreceedingString = "";
            this.dacValuePE.RadioGroupName = null;
            this.dacValuePE.RadioSelected = false;
            this.dacValuePE.Rollover = false;
            this.dacValuePE.ShowChecked = false;
            this.dacValuePE.ShowHasSubMenu = false;
            this.dacValuePE.ShowRadio = true;
            this.dacValuePE.Size = new System.Drawing.Size(198, 58);
            this.dacValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});

            this.dacValuePE.SubMenuName = null;
            this.dacValuePE.TableName = null;
            this.dacValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Carriage_Return;
            this.dacValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enumerater;
            this.dacValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.dacValuePE.TrailingString = "";
            this.dacValuePE.NumericValueChanged += new System.EventHandler(this.dacValuePE_NumericValueChanged);


            this.dacValueSeparator.Name = "dacValueSeparator";
            this.dacValueSeparator.Size = new System.Drawing.Size(179, 6);
            //
            // DefaultGainRanging
            //
            this.DefaultGainRanging.ActiveItem = false;
            this.DefaultGainRanging.AutoSize = false;
            this.DefaultGainRanging.HasAssociatedTable = false;
            this.DefaultGainRanging.IsRadio = true;
            this.DefaultGainRanging.Name = "DefaultGainRanging";
            this.DefaultGainRanging.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DefaultGainRanging.ParamLabel = "Default";
            this.DefaultGainRanging.RadioGroupName = "Krakatoa Gain Ranging ";
            this.DefaultGainRanging.RadioSelected = false;
            this.DefaultGainRanging.Rollover = false;
            this.DefaultGainRanging.ShowChecked = false;
            this.DefaultGainRanging.ShowHasSubMenu = false;
            this.DefaultGainRanging.ShowRadio = true;
            this.DefaultGainRanging.Size = new System.Drawing.Size(198, 58);
            this.DefaultGainRanging.SubMenuName = null;
            this.DefaultGainRanging.TableName = null;
            this.DefaultGainRanging.Text = "Default";
            this.DefaultGainRanging.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DefaultGainRanging.Click += new System.EventHandler(this.DefaultGainRanging_Click);


            this.DefaultGRSeparator.Name = "DefaultGRSeparator";
            this.DefaultGRSeparator.Size = new System.Drawing.Size(179, 6);

            this.AutoGRSeparator.Name = "AutoGRSeparator";
            this.AutoGRSeparator.Size = new System.Drawing.Size(179, 6);


            this.ManualGRSeparator.Name = "ManualGRSeparator";
            this.ManualGRSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // AutoGainRangingK
            // 

            this.AutoGainRangingK.ActiveItem = false;
            this.AutoGainRangingK.AutoSize = false;
            this.AutoGainRangingK.HasAssociatedTable = false;
            this.AutoGainRangingK.IsRadio = true;
            this.AutoGainRangingK.Name = "AutoGainRangingK";
            this.AutoGainRangingK.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AutoGainRangingK.ParamLabel = "Auto";
            this.AutoGainRangingK.RadioGroupName = "Krakatoa Gain Ranging ";
            this.AutoGainRangingK.RadioSelected = false;
            this.AutoGainRangingK.Rollover = false;
            this.AutoGainRangingK.ShowChecked = false;
            this.AutoGainRangingK.ShowHasSubMenu = false;
            this.AutoGainRangingK.ShowRadio = true;
            this.AutoGainRangingK.Size = new System.Drawing.Size(198, 58);
            this.AutoGainRangingK.SubMenuName = null;
            this.AutoGainRangingK.TableName = null;
            this.AutoGainRangingK.Text = "Auto";
            this.AutoGainRangingK.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.AutoGainRangingK.Click += new System.EventHandler(this.AutoGainRangingK_Click);
            // 
            // ManualGainRangingK
            //

            this.ManualGainRangingK.ActiveItem = false;
            this.ManualGainRangingK.AutoSize = false;
            this.ManualGainRangingK.HasAssociatedTable = false;
            this.ManualGainRangingK.IsRadio = true;
            this.ManualGainRangingK.Name = "ManualGainRangingK";
            this.ManualGainRangingK.NeedRedraw = true;
            this.ManualGainRangingK.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ManualGainRangingK.ParamLabel = "Manual";
            this.ManualGainRangingK.RadioGroupName = "Krakatoa Gain Ranging ";
            this.ManualGainRangingK.RadioSelected = false;
            this.ManualGainRangingK.Rollover = false;
            this.ManualGainRangingK.ShowChecked = false;
            this.ManualGainRangingK.ShowHasSubMenu = false;
            this.ManualGainRangingK.ShowRadio = true;
            this.ManualGainRangingK.Size = new System.Drawing.Size(198, 58);
            this.ManualGainRangingK.SubMenuName = null;
            this.ManualGainRangingK.TableName = null;
            this.ManualGainRangingK.Text = "Manual";
            this.ManualGainRangingK.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ManualGainRangingK.Click += new System.EventHandler(this.ManualGainRangingK_Click);
            // 
            // AnalogMonitorLinesLabel
            // 
            this.AnalogMonitorLinesLabel.AutoSize = false;
            this.AnalogMonitorLinesLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AnalogMonitorLinesLabel.ForeColor = System.Drawing.Color.Blue;
            this.AnalogMonitorLinesLabel.Name = "AnalogMonitorLinesLabel";
            this.AnalogMonitorLinesLabel.ParamLabel = "--- Analog Monitor ---";
            this.AnalogMonitorLinesLabel.Size = new System.Drawing.Size(196, 19);
            this.AnalogMonitorLinesLabel.Text = "--- Analog Monitor ---";

            this.AnalogMonitorSeparator.Name = "AnalogMonitorSeparator";
            this.AnalogMonitorSeparator.Size = new System.Drawing.Size(179, 6);

            //
            // TroubleshootingMenuKrakatoa
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TroubleshootingMenuKrakatoa";
            this.Name = "TroubleshootingMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 759);
            this.Title = "Troubleshooting";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
