/*
 * Runs the bridge's four background loops: simulation, pulse processing, IF cal processing and
 * external 10 MHz handling. Each loop blocks on its own AutoResetEvent until the matching Trigger
 * method sets it, then calls its handler (HandleDataFromFPGA, HandleDataForIfCal or
 * HandleExt10Mhz) inside a try/catch that logs the error and keeps looping. The driver callbacks
 * and the simulation loop are the callers of the Trigger methods. StopCollection ends a loop by
 * setting its abort flag and then its event, so a waiting thread wakes, sees the flag and returns.
 * The pulse, IF cal and simulation loops wait only while isAlive, isStarted and isSweeping are all
 * true; the 10 MHz loop needs only isAlive and isStarted.
 */
using System;

namespace PAL
{
    public partial class PALBridge
    {

        /// <summary>
        /// Public wake-up for the simulation loop. HandleDataFromFPGA and HandleDataForIfCal call
        /// it in simulation mode when more chunks are still needed, and ConfigureFreqPlanForIFCal
        /// calls it to start an IF cal capture. The AutoResetEvent releases one waiting thread and
        /// resets itself, so two Sets made before the loop waits count as one.
        /// </summary>
        public void TriggerSimulationWorker()
        {
            simulationTrigger.Set();
        }

        /// <summary>
        /// Called from the data callback, and from the simulation loop in simulation mode, to run
        /// HandleDataFromFPGA on the pulse processing thread instead of the driver's thread.
        /// </summary>
        private void TriggerPulseProcessingWorker()
        {
            pulseProcessingThreadTrigger.Set();
        }

        /// <summary>
        /// Called from the data callback while isInIfCal is true, and from the simulation loop in
        /// simulation mode, to run HandleDataForIfCal on its own thread.
        /// </summary>
        private void TriggerIFCalProcessingWorker()
        {
            ifCalProcessingThreadTrigger.Set();
        }

        private void TriggerExt10MhzProcessingWorker()
        {
            // StopCollection disposes this event, but a driver 10 MHz callback can still arrive
            // after that; the closed-handle check skips the Set in that case.
            if (!ext10MhzHandlingThreadTrigger.SafeWaitHandle.IsClosed)
            {
                ext10MhzHandlingThreadTrigger.Set();
            }
        }

        private void SimulationWorkerDoWork()
        {
            while (!isAbortSimulationTrigger)
            {

                if (isAlive && isStarted && isSweeping)
                {
                    // Wait until simulation thread is ready.
                    if (!simulationTrigger.SafeWaitHandle.IsClosed)
                    {
                        // Blocks until TriggerSimulationWorker or StopCollection sets the event;
                        // the AutoResetEvent resets itself when it releases this thread.
                        simulationTrigger.WaitOne();
                    }
                    // StopCollection sets the abort flag and then sets the trigger only to wake
                    // this thread, so the flag must be checked again before any work is done.
                    if (isAbortSimulationTrigger)
                    {
                        return;
                    }
                   
                    
                        if (simulateFPGA)
                        {
                          
                            try
                            {
                                if (DMABuffer != null && DMABuffer.Length > 0)
                                {
                                    // Arguments are the whole acquisition size, the size of the
                                    // chunk now due and the bytes already counted, so the
                                    // simulated data lines up with the chunk the processing
                                    // expects next.
                                    ActivePalChannel.DigitizerProcessing.GenerateSimulatedData(
                                        TotalBytesNeeded, GetCurrentChunkBytes(), ByteCounter, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                PalELWrapper.WriteErrorToEventLog("Exception occurs when trying to copy byte array to DMA", ex);
                            }
                        }
                    
                    // In simulation configuration no driver interrupt arrives, so this loop stands
                    // in for it: it wakes the IF cal worker during IF cal and the pulse worker
                    // otherwise.
                    if (palBridgeConfigurations.IsSimulation)
                    {
                        if (isInIfCal)
                        {
                            TriggerIFCalProcessingWorker();
                        }
                        else
                        {
                            TriggerPulseProcessingWorker();
                        }
                    }
                    

                }

            }
        }

        private void PulseProcessingThreadDoWork()
        {
            while (!isAbortPulseProcessingThread)
            {
                
                if (isAlive && isStarted && isSweeping)
                {
                    if (!pulseProcessingThreadTrigger.SafeWaitHandle.IsClosed)
                    {
                        pulseProcessingThreadTrigger.WaitOne();
                        // The extra Reset discards a Set that lands between WaitOne returning and
                        // this call, so such a trigger does not cause a second HandleDataFromFPGA
                        // pass.
                        pulseProcessingThreadTrigger.Reset();
                    }
                    if (isAbortPulseProcessingThread)
                    {
                        // Clearing the indicator on abort stops the "Acquiring Data" message timer
                        // that HandleDataFromFPGA may have started.
                        ClearProcessingIndicator();
                        return;
                    }
                    
                    try
                    {
                        HandleDataFromFPGA();
                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception occurs  in PulseProcessingThreadDoWork", ex);
                    }
                }
                

            }
        }

        private void IFCalProcessingThreadDoWork()
        {
            while (!isAbortIFCalProcessingThread)
            {
                
                if (isAlive && isStarted && isSweeping)
                {
                    if (!ifCalProcessingThreadTrigger.SafeWaitHandle.IsClosed)
                    {
                        ifCalProcessingThreadTrigger.WaitOne();
                        ifCalProcessingThreadTrigger.Reset();
                    }
                    if (isAbortIFCalProcessingThread)
                    {
                        return;
                    }
                    try
                    {
                        HandleDataForIfCal();
                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception occurs  in PulseProcessingThreadDoWork", ex);
                    }
                }
                

            }
        }

        private void Ext10MHzHandlingThreadDoWork()
        {
            while (!isAbortExt10MHzHandlingThread)
            {

                // Unlike the other workers, this one does not require isSweeping, so a reference
                // clock change is serviced even when no sweep runs.
                if (isAlive && isStarted)
                {
                    if (!ext10MhzHandlingThreadTrigger.SafeWaitHandle.IsClosed)
                    {
                        ext10MhzHandlingThreadTrigger.WaitOne();
                        ext10MhzHandlingThreadTrigger.Reset();
                    }
                    if (isAbortExt10MHzHandlingThread)
                    {
                        return;
                    }
                    
                    try
                    {
                        HandleExt10Mhz();
                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception occurs  in PulseProcessingThreadDoWork", ex);
                    }
                }
                

            }
        }

    }
}
