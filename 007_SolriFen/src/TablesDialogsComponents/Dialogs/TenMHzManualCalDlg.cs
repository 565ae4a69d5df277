using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TenMHzManualCalDlg : BaseDialogControl
    {
        // system control fields.
        private bool doNotUpdateMT = false; // if we should allow update middle tier or not.
        private SystemStateEnum hardwareCalState;
        public TenMHzManualCalDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the State of hardware calibration
        /// </summary>
        private SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set { hardwareCalState = value; }
        }

        // flash dac num value
        private uint flashDACNum = 0;

        // last dac num value we successfully performed.
        private uint lastPerformedDACNum = 0;

        // stores the 10 MHz cal interface
        private ISystemReferenceCal tenMHzCal = null;

        /// <summary>
        /// gets the hardware calibration interface.
        /// </summary>
        private ISystemReferenceCal TenMHzCal
        {
            get
            {
                // The interface is fetched once and cached for the life of the dialog.
                if (tenMHzCal == null)
                {
                    tenMHzCal = SystemControl.Diagnostics.HardwareCal.TenMHzCal;
                }

                return tenMHzCal;
            }
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // remember the cureent app on form open because we are doing a cal based on current app
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // update the form with the current dac number
                doNotUpdateMT = true;   // don't let the value change update the middle tier
                TenMHzCal.ManualCal.DacNumber = 1000;
                // Updating the control fires dacNumPE_ValueChanged; the flag set above keeps that
                // handler from writing back and starting a second cal.
                updateDACValue();
                doNotUpdateMT = false;  // allow updating middle tier with value change
                // The flash number is captured from the control after the update, so Save and
                // Abort start disabled until the user changes the value.
                flashDACNum = (uint)dacNumPE.Value; // store that flash dac number
                lastPerformedDACNum = flashDACNum;  // remembers the last updated middle tier dac number.

                // The state must be read before updateButtonEnables below, which acts only in
                // HARDWARE_CAL2.
                HardwareCalState = SystemControl.SystemState;    // get the current system state

                // subscribe to the DAC number update change event
                TenMHzCal.ManualCal.DacNumChangeEvent += new EventHandler(ManualCal_DacNumChangeEvent);
                TenMHzCal.ManualCal.CalStatusEvent += new EventHandler<OneParamEventArg<CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<SystemStateEnum>>(SystemControl_SystemStateChangeEvent);

                // Perform is called after the handlers are attached, so status and DAC events from
                // this cal are not missed.
                TenMHzCal.ManualCal.Perform();      // perform the cal

                SendCommit = true;
                updateButtonEnables();  // update buttons as per current state
            }
            else  // unsubscribe events
            {
                // unsubscribe events
                TenMHzCal.ManualCal.DacNumChangeEvent -= new EventHandler(ManualCal_DacNumChangeEvent);
                // A new delegate removes the old one because delegates compare equal by target and
                // method.
                TenMHzCal.ManualCal.CalStatusEvent -= new EventHandler<OneParamEventArg<CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }

        private void ManualCal_CalStatusEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            dacNumPE.Enabled = true;
            updateButtonEnables();
        }

        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<SystemStateEnum> e)
        {
            HardwareCalState = SystemControl.SystemState;   // remember the new system state.

            // if system state changed to idle(not allowed to hardware cal in idle state),
            // close the form
            if (HardwareCalState == SystemStateEnum.IDLE)
            {
                // Calibration is not allowed in IDLE, so the dialog cannot stay open there.
                this.Close();
            }
        }

        /// <summary>
        /// The middle tier may raise this event off the GUI thread, and controls may only be
        /// touched on their own thread.
        /// </summary>
        private void ManualCal_DacNumChangeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // If this was called from the middle tier this won't be on the GuiThread() 
                //  therefore a threadsafe invoke should be done.
                this.Invoke(new MethodInvoker(updateDACValue));
            }
            else
                updateDACValue();
        }

        /// <summary>
        /// Subscribes to events when the dialog is shown and unsubscribes when it is hidden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // SubscribeEvents reads Channels.ActiveChannel, so nothing is attached until Channels
            // is set.
            if (Channels != null)
            {
                // dialogs has to care of close operation.
                SubscribeEvents(this.Visible); // if we are closing, unsubscribe events
            }
        }

        /// <summary>
        /// Update DAC Value on GUI and Middletier.
        /// </summary>
        private void updateDACValue()
        {
            // NumericUpDown throws ArgumentOutOfRangeException unless the number lies within its
            // Minimum and Maximum, here 0 to 127. Setting Value also raises dacNumPE_ValueChanged.
            dacNumPE.Value = TenMHzCal.ManualCal.DacNumber;
        }

        /// <summary>
        /// Handles the abort button click event. This calls abort calibation function on middle tier and updates the UI.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event argument</param>
        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                TenMHzCal.ManualCal.AbortCal(); // Abort calibration
                disableAllButton();             // disable all the button
                // After the abort, the current value becomes the new reference, so no change is
                // pending.
                flashDACNum = (uint)dacNumPE.Value;   // update flash DAC number with current UI value.
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to abort cal");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // send commit because to update bypass versus input changes and button changes
                base.SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the save button click event. This calls Save calibration function on middle tier and updates the UI.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event argument</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The buttons are disabled first so that a second click cannot start another save
                // while this one runs.
                AllowSaveAbort(false);      // disable buttons.
                TenMHzCal.ManualCal.SaveCal();  // save the current cal
                // The saved value becomes the new reference, so Save and Abort disable again on
                // the next update.
                flashDACNum = (uint)dacNumPE.Value;   // update flash DAC number with current UI value.
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save the DAC Number");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // send commit because to update bypass versus input changes and button changes
                base.SendCommit = true;
            }
        }

        /// <summary>
        /// updates the DAC number change on middle tier which triggers cal
        /// </summary>
        private void dacNumPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the write and Perform when the value was set from the middle tier rather
                // than by the user.
                if (!doNotUpdateMT)
                {
                    // update the DAC number on middle tier
                    TenMHzCal.ManualCal.DacNumber = (uint)dacNumPE.Value;
                    TenMHzCal.ManualCal.Perform();      // perform the cal
                    disableAllButton();                 // disable all button
                    // The control is enabled again only by ManualCal_CalStatusEvent, when the cal
                    // reports its status.
                    dacNumPE.Enabled = false;           // disable dac number control, this enable after cal complete
                }
            }
            catch (VNAArgumentException ex)
            {
                // Leaves the flag clear so that a failed change does not block later edits from
                // reaching the middle tier.
                doNotUpdateMT = false; // If the error, do not update middle tier is false.

                // If exceeds DAC range
                if (ex.ErrorCode == ExceptionEnum.VOLTAGE_RANGE)
                {
                    // Setting Value re-enters dacNumPE_ValueChanged with the flag clear, so the
                    // previous number is written back and a new cal is performed.
                    dacNumPE.Value = lastPerformedDACNum;    // reset the control value to lastPerformed.
                }
                WriteErrorToEventLog(ex.Message);   // write the error to event log
            }
            catch (Exception ex)
            {
                doNotUpdateMT = false; // If the error, do not update middle tier is false.
                MessageBox.Show("Failed to change the DAC Number");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // send commit because to update bypass versus input changes and button changes
                base.SendCommit = true;
                // This runs on success and on failure, so it always reflects what the middle tier
                // holds now, not what the control shows.
                lastPerformedDACNum = TenMHzCal.ManualCal.DacNumber;
            }
        }

        /// <summary>
        /// Updates the button enablement and disablement.
        /// </summary>
        private void updateButtonEnables()
        {
            // update as per system state.
            switch (HardwareCalState)
            {
                case SystemStateEnum.HARDWARE_CAL2:
                    // Save and Abort are offered only while the control differs from the flash
                    // number; AllowSaveAbort makes Close available only when they match.
                    if (dacNumPE.Value == flashDACNum)
                    {
                        // disable Save and Abort Button
                        AllowSaveAbort(false);
                    }
                    else
                    {
                        // otherwise enable
                        AllowSaveAbort(true);
                    }
                    break;

                // Other states leave the buttons as they are.
                default:    // don't care about 
                    break;
            }
        }

        /// <summary>
        /// Control over the Save/Abort functionality
        /// </summary>
        /// <param name="isAllowed">Allow/Disallow</param>
        private void AllowSaveAbort(bool isAllowed)
        {
            saveButton.Enabled = isAllowed;
            abortButton.Enabled = isAllowed;
            closeButton.Enabled = !isAllowed;
        }

        /// <summary>
        /// Disables the all button.
        /// </summary>
        private void disableAllButton()
        {
            saveButton.Enabled = false;
            abortButton.Enabled = false;
            closeButton.Enabled = false;
        }

        /// <summary>
        /// Handles the Close button click event. This exits the calibration mode and then closes the dialog.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event argument</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // exit the calibration mode.
                TenMHzCal.ManualCal.ExitCalMode();
                this.Close();               // close the form
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to exit cal state");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // send commit because to update bypass versus input changes and button changes
                base.SendCommit = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">a boolean value indecating if the object is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
