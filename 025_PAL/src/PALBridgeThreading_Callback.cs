/*
 * Receives the native driver's interrupts and turns them into worker wake-ups. The data callback
 * records which DMA buffer the driver filled and wakes either the IF cal worker or the pulse
 * worker. The 10 MHz callback raises the static servicing flag and wakes the 10 MHz worker.
 * HandleExt10Mhz then runs on that worker: it disables DMA interrupts, raises status events and
 * resynchronizes under the configurator's AccessLock, while the flag makes configuration, register
 * reads and ADP retries stand aside.
 */
using System;
using System.Threading;
using InnovationDriverWrapper;
using AC_MiddleTierPublic;
using System.Timers;
using AC_MiddleTierPublic.Utilities;
using RalleRa;

namespace PAL
{
    public partial class PALBridge
    {
        #region ExternalReferenceChanged

        public static bool IsServicingExt10Mhz
        {
            get { return isServicingExt10Mhz; }
            set { isServicingExt10Mhz = value; }
        }

        /// <summary>
        /// Runs on the driver's callback thread. The flag is set before the worker is woken, so
        /// configuration calls start returning early at once.
        /// </summary>
        void ext10MhzCallbackHandle()
        {
            IsServicingExt10Mhz = true;
            TriggerExt10MhzProcessingWorker();
        }

        /// <summary>
        /// Static record of the DMA interrupt state last written by SetDMAInterruptEnabled, which
        /// compares against it to skip redundant writes; it starts true.
        /// </summary>
        private static bool interruptEnabled = true;

        private void HandleExt10Mhz()
        {
            try
            {
                // During IF cal no resync is attempted: the flag is cleared and a service-log
                // warning asks for a power cycle.
                if (!isInIfCal)
                {
                    try
                    {
                        PalELWrapper.WriteToDebugWindowSpecial("Ext. 10Mhz interrupt received.");
                        SetDMAInterruptEnabled(false);
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Ext. 10Mhz interrupt received.");
                        // Resets the change event before resyncing, so only a change detected
                        // during this service signals it.
                        ResetExt10MhzAutoResetEvent();
                        
                        if (Ext10MhzStatusEvent != null)
                        {
                            Ext10MhzStatusEvent(this, new OneParamEventArg<MTEnum.PulseExt10MHzStatus>(MTEnum.PulseExt10MHzStatus.DoingCalibration));
                        }
                        using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
                        {
                            // The resync is repeated until it succeeds, up to PULSE_PLL_LOCK_REPEAT
                            // tries, and then the whole loop runs a second time, so a reference that
                            // never locks ends the resync instead of holding the configurator lock.
                            uint tries = 0;
                            // With a repeat count of 3, a reference that never locks gives three
                            // calls here: tries becomes 1, 2, then 3, which ends the loop.
                            do
                            {

                            } while (!Resynchronize10MhzClock() && ++tries < PALConstants.PULSE_PLL_LOCK_REPEAT);

                            tries = 0;
                            do
                            {

                            } while (!Resynchronize10MhzClock() && ++tries < PALConstants.PULSE_PLL_LOCK_REPEAT);
                            // The servicing flag is cleared only after this pause, so
                            // configuration calls keep returning early until then.
                            Thread.Sleep(10);
                            IsServicingExt10Mhz = false;
                            Ext10MhzChangedDetected = false;
                            
                            if (Ext10MhzStatusEvent != null)
                            {
                                Ext10MhzStatusEvent(this, new OneParamEventArg<MTEnum.PulseExt10MHzStatus>(MTEnum.PulseExt10MHzStatus.Finished));
                            }
                            PalELWrapper.WriteToDebugWindowSpecial("Ext. 10Mhz interrupt completed.");
                        }

                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception occurred in dataCalBackHandle.", ex);
                    }
                    finally
                    {
                        // Cleared in finally, so an exception during resync does not leave
                        // configuration blocked.
                        insideCallBack = false;
                        IsServicingExt10Mhz = false;
                    }
                }
                else
                {
                    IsServicingExt10Mhz = false;
                    PalELWrapper.WriteErrorToServiceLog("Ext 10 MHz ref callback received.  Not expected for IF Cal.  Data may be invalid, please recycle power.");
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToServiceLog("Exception caught in Ext10MhzCallBackHandle. ", ex);
            }
        }

        /// <summary>
        /// Resynchronizes the digitizer to the 10 MHz reference clock on the active channel.
        /// </summary>
        public bool Resynchronize10MhzClock()
        {
            // Resynchronizes the active channel using its current ProgramConfig.
            bool passBack = Perform10MHzRefClkChanges(ActivePalChannel.ChannelAccessPoint.ChanNum, ProgramConfig);
            PalELWrapper.WriteToDebugWindowSpecial("Resynchronize10MhzClock cal completed, result is : " + passBack);
            return passBack;
        }

        #endregion ExternalReferenceChanged

        /// <summary>
        /// Maps the buffer index the same way as the driver callback and wakes only the pulse
        /// worker, and only while started and sweeping; the size argument is not used.
        /// </summary>
        internal void dataCallbackHandle(UInt32 bufferIdx, UInt32 size)
        {
            try
            {
                SetPulseProgStep(PALEnums.PulseProgStep.DataInterruptReceived);
                if (bufferIdx > 0)
                {
                    activeBuffName = PALEnums.DMABuffName.Buff2;
                }
                else
                {
                    activeBuffName = PALEnums.DMABuffName.Buff1;
                }
                if (isStarted && isSweeping && IsReadyForData() && !insideCallBack)
                {
                    insideCallBack = true;
                    TriggerPulseProcessingWorker();

                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in dataCalBackHandle.", ex);
            }
            finally
            {
                insideCallBack = false;
            }
        }

        private unsafe void dataCallbackHandle()
        {
            UInt32 bufferIdx = 0;
            UInt32 size;
            PalELWrapper.WriteToDebugWindow("CallBack received.");

            try
            {
                // Only a Data-mode watchdog is stopped by a data interrupt; an IFCal-mode timer
                // keeps running.
                if (PalTimer.Enabled && TimerType == PALEnums.PalTimerType.Data)
                {
                    StopTimer();

                }
                // If the driver cannot report the buffer, the callback returns without waking a
                // worker. If the query throws instead, the exception is logged and processing
                // continues with index 0, so Buff1 is used.
                if (InnovationWrapper.WD_Inno_GetBufferNumberAndSize(&bufferIdx, &size) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    PalELWrapper.WriteErrorToEventLog("Error occurred in dataCalBackHandle.");
                    return;
                }
                else
                {
                    PalELWrapper.WriteToDebugWindowAndInfoToEventLog("DIGITIZER CallBack received. Buffer is " + bufferIdx.ToString() + ", Size is " + size.ToString());
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred when trying to call ", ex);
            }

            try
            {
                SetPulseProgStep(PALEnums.PulseProgStep.DataInterruptReceived);
                if (bufferIdx > 0)
                {
                    activeBuffName = PALEnums.DMABuffName.Buff2;
                }
                else
                {
                    activeBuffName = PALEnums.DMABuffName.Buff1;
                }
                // IF cal takes priority and wakes its worker without checking the start or sweep
                // flags.
                if (isInIfCal)
                {
                    insideCallBack = true;
                    TriggerIFCalProcessingWorker();
                }
                else if (isStarted && isSweeping && IsReadyForData() && !insideCallBack)
                {
                    // Uses the same condition as ConfigurePGAndADP's polarity-only path: the PGs
                    // are disabled and their polarity rewritten when data arrives.
                    if (ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.PGTurnedOffInNonMeasurement &&
                        ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.SyncType != MTEnum.PulseSyncType.TrigMark)
                    {
                        DigitizerConfigurator.DisableAllPGs();
                        ConfigurePGPolarity(ActivePalChannel.ChannelAccessPoint.ChanNum);
                    }
                    insideCallBack = true;
                    TriggerPulseProcessingWorker();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in dataCalBackHandle.", ex);
            }
            finally
            {
                insideCallBack = false;
            }

        }

        

    }
}
