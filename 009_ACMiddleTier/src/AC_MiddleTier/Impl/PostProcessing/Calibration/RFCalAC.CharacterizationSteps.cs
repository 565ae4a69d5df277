/*
 * Runs the step-by-step characterization of an AutoCal box: it sets up display traces for each
 * measurement, waits for sweeps, and saves the uncorrected S-parameter data of each step into a
 * characterization file. donextcharacterizationstep is the driver: each call either repeats the
 * current step or posts its data through postcharacterizationstep and moves on.
 * postcharacterizationstep picks a top-shelf, traditional or Autobot writer by box type, and each
 * writer chooses buffers by the current step and the ACBoxBackwards flag. When the step list
 * reaches DoneAcSteps, the driver closes the file and puts Temp.acd in place as Selected.acd. It
 * then restores the saved channel state and signals completion; on an exception it undoes the same
 * shared state and reports an error status.
 */
#region namespaces used
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

#endregion

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    partial class RFCalAC : RFCalBase
    {
        #region Characterization Methods

        /// <summary>
        /// Finishes one measurement: waits for a complete sweep, re-arms the end-of-sweep event,
        /// then restarts the sweep and commits the application so the next step's setup takes
        /// effect.
        /// </summary>
        public void doCharacterizationCommit()
        {
            IChannel ch = CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum];
            // The thru step passes 2 to the sweep wait, while every other step uses the default
            // call.
            if (doACSteps[currentcharstep] == ACCharSteps.AcTxx)
                ch.WaitFullSweepAndInformListener(2);
            else
                ch.WaitFullSweepAndInformListener();
            // Registers the end-of-sweep handler (true here; donextcharacterizationstep passes
            // false), so the next sweep end can drive the following step.
            registerEOSevent(true);
            // Pending user actions are forced to commit first, so the restart and commit below
            // apply to an up-to-date channel.
            if (SysCtrl.AnyActionOn())
                ChannelComponents.ForceCommit();
            ch.RestartSweep();
            ch.CurrentApplication.Commit();
        }

        /// <summary>
        /// Shows four traces so that a full two-port sweep displays every S-parameter of the pair
        /// being measured.
        /// </summary>
        public void setup4Traces()
        {
            ChannelComponents.TraceCollection.NumberOfDisplayTrace = 4;

            // For every box type other than Autobot, the trace layout is the fixed port 1/port 2
            // set.
            if (ACBoxType != ACType.AutobotAC)
            {
                ChannelComponents.TraceCollection[TraceEnum.Trace_1].SetResponse(ResponseEnum.Response_S11);
                ChannelComponents.TraceCollection[TraceEnum.Trace_2].SetResponse(ResponseEnum.Response_S21);
                ChannelComponents.TraceCollection[TraceEnum.Trace_3].SetResponse(ResponseEnum.Response_S12);
                ChannelComponents.TraceCollection[TraceEnum.Trace_4].SetResponse(ResponseEnum.Response_S22);
            }
            else
            {
                // Autobot boxes can sit on any two instrument ports, so the four responses are
                // derived from the port pair instead of being fixed.
                TransmissionPort tp;
                ResponseEnum r1, r2, r3, r4;
                // Uses the first two entries of lstSortedMapping as the measured pair, so that
                // list must hold at least two mappings before this runs.
                KeyValuePair<PortNumberEnum, AUTO_CAL_PORT> firstPort = lstSortedMapping[0];
                KeyValuePair<PortNumberEnum, AUTO_CAL_PORT> secondPort = lstSortedMapping[1];
                tp = HelperFunctions.ConvertTwoPortToTransmissionPort(firstPort.Key, secondPort.Key);
                // Returns the four responses for that pair through the out parameters, in trace
                // order 1 to 4.
                FindProperTransmissionSparam(tp, out r1, out r2, out r3, out r4);
                ChannelComponents.TraceCollection[TraceEnum.Trace_1].SetResponse(r1);
                ChannelComponents.TraceCollection[TraceEnum.Trace_2].SetResponse(r2);
                ChannelComponents.TraceCollection[TraceEnum.Trace_3].SetResponse(r3);
                ChannelComponents.TraceCollection[TraceEnum.Trace_4].SetResponse(r4);
            }
        }

        /// <summary>
        /// Shows a single trace with the transmission term of the given port pair, using the second
        /// port of the pair as the first index; for example, AC maps to S31 and BD maps to S42.
        /// </summary>
        public void setupThruTraces(TransmissionPort port)
        {
            ChannelComponents.TraceCollection.NumberOfDisplayTrace = 1;
            // Only the six listed pairs are handled; any other value leaves trace 1's previous
            // response in place.
            switch (port)
            {
                case TransmissionPort.AB:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S21);
                    break;
                case TransmissionPort.AC:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S31);
                    break;
                case TransmissionPort.AD:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S41);
                    break;
                case TransmissionPort.BC:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S32);
                    break;
                case TransmissionPort.BD:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S42);
                    break;
                case TransmissionPort.CD:
                    ChannelComponents.TraceCollection[0].SetResponse(ResponseEnum.Response_S43);
                    break;
            }
        }

        /// <summary>
        /// Shows a single trace with the reflection term for one port, as chosen by
        /// FindProperReflectionSparam.
        /// </summary>
        public void setupReflectionTraces(PortNumberEnum port)
        {
            ChannelComponents.TraceCollection.NumberOfDisplayTrace = 1;
            ChannelComponents.TraceCollection[0].SetResponse(FindProperReflectionSparam(port));
        }

        /// <summary>
        /// Advances the characterization by one call and returns true once it has finished or
        /// aborted, so the caller can stop. If currentcharstep is 0, is at or past numberACsteps,
        /// or abortCharac is set, only the event and orientation flags are reset and false is
        /// returned.
        /// </summary>
        public bool donextcharacterizationstep()
        {
            registerEOSevent(false);
            doingacorientation = false;
            bool abortchar = false;
            // Step 0 is not handled here, so the first step must be started elsewhere before this
            // method takes over.
            if (currentcharstep > 0 && currentcharstep < numberACsteps && !abortCharac)
            {
                // A step can repeat: while InStepCount is below InStepTarget, the same step runs
                // again without posting data. With InStepTarget = 2, the first two calls repeat
                // the step and the third call posts it and advances.
                if (InStepCount < InStepTarget)
                {
                    InStepCount++;
                }
                else
                {
                    InStepCount = 0;
                    // Posting happens before the increment, so the data written belongs to the
                    // step that was just measured.
                    postcharacterizationstep();
                    currentcharstep++;
                    // Progress is scaled to 0-90 so that 100 is reached only on completion; for
                    // example, step 5 of 10 gives (5/10)*90 = 45.
                    PercentComplete = (int)(((float)currentcharstep / (float)numberACsteps) * 90f);
                }
                // The step list ends with a DoneAcSteps marker; reaching it runs the completion
                // path instead of another measurement.
                if (doACSteps[currentcharstep] == ACCharSteps.DoneAcSteps)
                {
                    characterization.closeacdfile();
                    // Points the characterization at Selected.acd, the same name copyoverthetemp
                    // writes to below.
                    characterization.CurrentACD = ((SystemPath)CommonRFStructures.SysCtrl.SystemPath).AutocalPath + "Selected.acd";
                    // The file's creation time is read before characterization is set to null,
                    // because the Autobot flash load below still needs it.
                    DateTime filedate = characterization.CreateTime;
                    characterization = null;
                    // The temp file is moved over only on success; the error path does not call
                    // this.
                    copyoverthetemp();
                    if (ACBoxType == ACType.AutobotAC)
                    {
                        // Autobot boxes report completion and load the new data with the file
                        // date; other box types skip both.
                        ACSendEvent(ACEnum.AutobotComplete, 0);
                        LoadDataToFlash(filedate);
                    }

                    // Closes the connection that matches the box type: Autobot connections or the
                    // serial port.
                    if (ACBoxType == ACType.AutobotAC)
                    {
                        AutobotCloseConnections();
                    }
                    else
                    {
                        SerialClose();
                    }

                    // Set to true so the caller stops stepping; here it marks normal completion,
                    // not an error.
                    abortchar = true;
                    PercentComplete = 100;
                    isGpibControl = false;
                    // The saved orientation is put back only when auto-sense is off; with
                    // auto-sense on, the value found during the run is kept.
                    if (!useAutoSense)
                    {
                        ACBoxBackwards = saveACBoxBackwards;
                    }
                    // Restores the source power and IF bandwidth that were saved for the run, then
                    // restores the display with false, which the error path passes as true.
                    RecoverSourcePwr();
                    CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal = saveIFBW;
                    ((RFCalibrator)ChannelComponents.TrCalibrator).AcRestoreDisplaySetup(false);
                    // Lets the held channel run again and clears the RF-cal state bit, so the
                    // channel no longer reports an AutoCal in progress.
                    CommonRFStructures.SysCtrl.HoldSetup[ChannelComponents.ChanNum].ContinueChannel();
                    (CommonRFStructures.SysCtrl as SystemControl).SetRfCalStateBit(ChannelComponents.ChanNum, false);
                    ChannelComponents.ForceCommit();
                    // Wakes any thread waiting on the completion event before the optional ck
                    // callback is told about this channel.
                    ACCalCompleteAutoEvent.Set();
                    if (ck != null)
                        ck(this, new OneParamEventArg<ChannelEnum>(ActionClass.ChannelNumber));
                    doingcharacterization = false;
                    return (abortchar);
                }

                // A failing step ends the whole characterization; the catch block undoes the same
                // shared state as the completion path and sets an error status.
                try
                {
                    docharacterizationstep(currentcharstep);
                }
                catch (Exception e)
                {
                    doingcharacterization = false;
                    abortchar = true;
                    isGpibControl = false;
                    // Error status is stored in accalstatus for readers of the cal state; the
                    // normal path does not change it here.
                    accalstatus = AC_MiddleTierPublic.MTEnum.ACEnum.AutoCalError;
                    // The file is closed and renamed but copyoverthetemp is not called, so
                    // Temp.acd is not moved over Selected.acd.
                    characterization.closeacdfile();
                    characterization.CurrentACD = ((SystemPath)CommonRFStructures.SysCtrl.SystemPath).AutocalPath + "Selected.acd";
                    characterization = null;
                    if (ACBoxType == ACType.AutobotAC)
                    {
                        AutobotCloseConnections();
                    }
                    else
                    {
                        SerialClose();
                    }
                    // The exception message goes to the event log and is not rethrown; the caller
                    // sees only the true return value.
                    MtELWrapper.WriteErrorToEventLog("AutoCal: Error in Characterization Step : " + e.Message);
                    if (!useAutoSense)
                    {
                        ACBoxBackwards = saveACBoxBackwards;
                    }
                    ((RFCalibrator)(ChannelComponents.TrCalibrator)).AcRestoreDisplaySetup(true);
                    CommonRFStructures.SysCtrl.HoldSetup[ChannelComponents.ChanNum].ContinueChannel();
                    // Commits the application directly here, while the normal path uses
                    // ForceCommit.
                    CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.Commit();
                    // indicate no autocal in progress:
                    (CommonRFStructures.SysCtrl as SystemControl).SetRfCalStateBit(ChannelComponents.ChanNum, false);
                    ACCalCompleteAutoEvent.Set();
                    if (ck != null)
                        ck(this, new OneParamEventArg<ChannelEnum>(ActionClass.ChannelNumber));
                }
            }
            return (abortchar);
        }

        /// <summary>
        /// Replaces Selected.acd with Temp.acd when Temp.acd exists; if it does not exist,
        /// Selected.acd is left as it is.
        /// </summary>
        void copyoverthetemp()
        {
            SystemPath path = (SystemPath)CommonRFStructures.SysCtrl.SystemPath;
            string name = path.AutocalPath + "Selected.acd";
            string TempName = path.AutocalPath + "Temp.acd";
            if (File.Exists(TempName))
            {
                try
                {
                    // File.Move fails when the destination already exists, so the old Selected.acd
                    // is deleted first; File.Delete does not throw for a missing file.
                    File.Delete(name);
                    File.Move(TempName, name);
                }
                catch (Exception e)
                {
                    // Errors are logged and swallowed, so a failed rename does not stop the
                    // completion path.
                    MtELWrapper.WriteErrorToEventLog("AutoCal: Could Not Rename the Temp ACD file : " + e.Message);
                }
            }
        }

        /// <summary>
        /// Sends the data capture for the step just measured to the writer for the box family; a
        /// box type with no case writes nothing.
        /// </summary>
        public void postcharacterizationstep()
        {
            switch (ACBoxType)
            {
                case ACType.NormalBackwardsAC:
                case ACType.NormalForwardsAC:
                case ACType.ThruPortAC:
                    doTopShelfpostcharacterizationstep();
                    break;
                case ACType.TradBackwardsAC:
                case ACType.TradForwardsAC:
                    doTradpostcharacterizationstep();
                    break;
                case ACType.AutobotAC:
                    doAutobotpostcharacterizationstep();
                    break;
            }
        }

        /// <summary>
        /// Writes the data of one step from a box that measures one port per step. ACBoxBackwards
        /// swaps the S11 and S22 buffers, so the ".L" entries take S22 and the ".R" entries take
        /// S11 when backwards. Step kinds with no case write nothing.
        /// </summary>
        void doTopShelfpostcharacterizationstep() //setup for post data capture
        {
            switch (doACSteps[currentcharstep])
            {
                case ACCharSteps.AcL1PortA:
                    // Opens the characterization file before the first write; every later
                    // writestandarddata call in this method relies on the file started here.
                    StartCharFile();
                    if (ACBoxBackwards)
                    {
                        // sparam is a shared field that only holds the buffer between lookup and
                        // write.
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load1.L", sparam);
                    break;
                case ACCharSteps.AcL1PortB:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load1.R", sparam);
                    break;
                case ACCharSteps.AcOPortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Open.L", sparam);
                    break;
                case ACCharSteps.AcOPortB:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Open.R", sparam);
                    break;
                case ACCharSteps.AcSPortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Short.L", sparam);
                    break;
                case ACCharSteps.AcSPortB:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Short.R", sparam);
                    break;
                // A thru step saves all four terms. Forwards maps .11/.12/.21/.22 to
                // S11/S21/S12/S22. Backwards maps them to S22/S12/S21/S11, swapping the ends and
                // the transmission direction.
                case ACCharSteps.AcTxx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.22", sparam);
                    }
                    break;
                case ACCharSteps.AcL2PortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load2.L", sparam);
                    break;
                case ACCharSteps.AcL2PortB:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load2.R", sparam);
                    break;
                case ACCharSteps.AcL3PortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load3.L", sparam);
                    break;
                case ACCharSteps.AcL3PortB:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    }
                    characterization.writestandarddata("Load3.R", sparam);
                    break;
                // Thru 2 uses the same buffer mapping as the first thru and only changes the name
                // prefix.
                case ACCharSteps.AcT2xx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru2.22", sparam);
                    }
                    break;
                // Thru 3 uses the same mapping again, under the Thru3 prefix.
                case ACCharSteps.AcT3xx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru3.22", sparam);
                    }
                    break;
                // Thru 4 uses the same mapping, under the Thru4 prefix.
                case ACCharSteps.AcT4xx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru4.22", sparam);
                    }
                    break;
                // Orientation steps write nothing to the file; they copy the first three S11 and
                // S22 values into sparam111 and sparam122, which must already hold at least three
                // elements. S11 and S22 are not swapped for a backwards box here.
                case ACCharSteps.AcOrient2:
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam111, 0, 3);
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam122, 0, 3);
                    break;
                // Same three-value capture into the second orientation pair of arrays.
                case ACCharSteps.AcOrient3:
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam211, 0, 3);
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam222, 0, 3);
                    break;
                // Same three-value capture into the third orientation pair of arrays.
                case ACCharSteps.AcOrient4:
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam311, 0, 3);
                    sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                    sparam.CopyTo(0, sparam322, 0, 3);
                    break;
            }
        }

        /// <summary>
        /// Writes the data of one step from a box that measures both ports in each step: every
        /// reflection step saves ".L" and ".R" together, and ACBoxBackwards swaps S11 and S22 the
        /// same way as the top-shelf writer. Step kinds with no case write nothing.
        /// </summary>
        void doTradpostcharacterizationstep()
        {
            switch (doACSteps[currentcharstep])
            {
                case ACCharSteps.AcOPortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Open.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Open.R", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Open.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Open.R", sparam);
                    }
                    break;
                case ACCharSteps.AcSPortA:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Short.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Short.R", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Short.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Short.R", sparam);
                    }
                    break;
                // The file is started in the Load1 step here as well; the Open and Short cases
                // need it to be open already when they write.
                case ACCharSteps.AcL1PortA:
                    StartCharFile();
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Load1.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Load1.R", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Load1.L", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Load1.R", sparam);
                    }
                    break;
                // Same four-term thru mapping as the top-shelf writer, forward and backwards.
                case ACCharSteps.AcTxx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Thru1.22", sparam);
                    }
                    break;
                // The fourth thru is saved under the Assurance names with the same buffer mapping
                // as the other thrus.
                case ACCharSteps.AcT4xx:
                    if (ACBoxBackwards)
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.22", sparam);
                    }
                    else
                    {
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_11_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.11", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_21_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.12", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_12_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.21", sparam);
                        sparam = ChannelComponents.SparamData[SparamTableEnum.SPARAM_22_UNCOR].DataBuffer;
                        characterization.writestandarddata("Assurance.22", sparam);
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns the AutoCal port mapped to an instrument port into a letter by adding 65 ('A') to
        /// its enum value; for example, an enum value of 2 gives 'C'.
        /// </summary>
        private char GetVNAMapPortName(PortNumberEnum pn)
        {
            IAutoCalParams param = GetActiveACParams();
            AUTO_CAL_PORT acp = param.GetACPortMapping(pn);
            return (char)((int)acp + 65);
        }

        /// <summary>
        /// Returns the uncorrected reflection table for ports 1 to 4; any other port falls back to
        /// SPARAM_11_UNCOR.
        /// </summary>
        private SparamTableEnum GetCorrectedSparamEnum(PortNumberEnum p)
        {
            SparamTableEnum sparam = SparamTableEnum.SPARAM_11_UNCOR;
            if (p == PortNumberEnum.Port_1)
                sparam = SparamTableEnum.SPARAM_11_UNCOR;
            else if (p == PortNumberEnum.Port_2)
                sparam = SparamTableEnum.SPARAM_22_UNCOR;
            else if (p == PortNumberEnum.Port_3)
                sparam = SparamTableEnum.SPARAM_33_UNCOR;
            else if (p == PortNumberEnum.Port_4)
                sparam = SparamTableEnum.SPARAM_44_UNCOR;
            return sparam;
        }

        /// <summary>
        /// Squares a float; for example, 0.5 gives 0.25.
        /// </summary>
        private float Square(float value)
        {
            return value * value;
        }
        #endregion
    }
}
