/*
 * Recalls a four-port S-parameter file into the current channel. The file is parsed and
 * spline-interpolated onto a copy of the channel's displayed frequency list. Under the
 * post-processing parameters' lock, the interpolated points are written into the channel's S
 * tables and into either the calibrated or the raw tables, depending on calibration status. The
 * in/out buffers are then assigned and post-processing is queued. The file also holds
 * interpolation helpers that all delegate to the base calibration module, four-port allocation for
 * an external test set, a clone that deep-copies only the trace collection, and the
 * regenerate-whole-sweep property with its event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.CompilerServices;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Validation;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    partial class TransmisionReflection : ApplicationBase, 
        AC_MiddleTierPublic.ITransmissionReflection
    {
        #region S4P
        /// <summary>
        /// The file name must pass HelperFunctions.IsValidFile, or a VNAArgumentException with
        /// TraceFileInvalid is thrown. Every exception, that one included, is written to the event
        /// log by the catch and thrown again to the caller.
        /// </summary>
        private void RecallS4PFile(string fileName)
        {
            try
            {
                if (HelperFunctions.IsValidFile(fileName))
                {
                    // Holds the file's own frequency points and all sixteen S-parameter lists
                    // before interpolation.
                    IS4PData fileS4Pdata = new MTS4PData(fileName);
                    // Target Data
                    int n = (int)ChannelComponents.ChanNum;
                    string chanAppName = ChannelComponents.ApplicationConfiguration.AppName.ToString();
                    List<int> FreqIndices = ChannelComponents.FrequencyIndexes;
                    List<double> ChanFreqList = ChannelComponents.FrequencySweep.FreqListDisplay;
                    // NumPoints bounds the copy loops below, so every interpolated list and every
                    // DataBuffer written there must hold at least this many entries.
                    int chanFreqListSize = (int)ChannelComponents.ChannelData.NumPoints;
                    bool isCalEnabled = ChannelComponents.TrCalibrator.CalStatus;
                    ISparamDataCollection spd = ChannelComponents.SparamData;

                    // Make a copy of the file SnP using the frequency list of the current VNA channel
                    List<double> cloneChanFreqList = new List<double>(ChanFreqList.ToArray());
                    // The target is built over a new list copied from FreqListDisplay, so it has
                    // its own frequency list. sxPInterp then fills its S-parameter lists by
                    // interpolating the file data at those channel frequencies.
                    MTS4PData interpS4Pdata = new MTS4PData(cloneChanFreqList);

                    // Now interpolate the RecalledSnP data into the current VNA frequency list
                    sxPInterp(fileS4Pdata, interpS4Pdata);
                    

                    // SynchObject is held across all buffer writes, the in/out assignment and the
                    // queueing, so code locking the same object sees these as one step.
                    IPostProcessingParam ppp = ChannelComponents.PostProcessingParam;
                    lock (ppp.SynchObject)
                    {
                        // Calibration status is read again here, inside the lock, to pick the
                        // table set. Either way the plain S tables receive the file data. When
                        // calibrated, the Cal tables also receive it and the Raw tables are left
                        // as they were; otherwise the Raw tables receive it and the Cal tables are
                        // left alone.
                        if (ChannelComponents.TrCalibrator.CalStatus)
                        {
                            // Post Cal SnP table
                            // .............SNP........Cal SNP
                            //11.......S11............11
                            //12.......S12............12
                            //21.......S21............21
                            //22.......S22............22
                            //13.......S13............13
                            //31.......S31............31
                            //23.......S23............23
                            //32.......S32............32
                            //33.......S33............33
                            //14.......S14............14
                            //41.......S41............41
                            //24.......S24............24
                            //42.......S42............42
                            //34.......S34............34
                            //43.......S43............43
                            //44.......S44............44
                            for (int i = 0; i < chanFreqListSize; i++)
                            {
                                // The chained assignment puts the same interpolated point i into
                                // both the S11 table and the CalS11 table. Each pair below repeats
                                // this for one S-parameter.
                                spd[SparamTableEnum.CalS11].DataBuffer[i] =
                                spd[SparamTableEnum.S11].DataBuffer[i] = interpS4Pdata.S11[i];

                                spd[SparamTableEnum.CalS12].DataBuffer[i] =
                                spd[SparamTableEnum.S12].DataBuffer[i] = interpS4Pdata.S12[i];

                                spd[SparamTableEnum.CalS21].DataBuffer[i] =
                                spd[SparamTableEnum.S21].DataBuffer[i] = interpS4Pdata.S21[i];

                                spd[SparamTableEnum.CalS22].DataBuffer[i] =
                                spd[SparamTableEnum.S22].DataBuffer[i] = interpS4Pdata.S22[i];

                                spd[SparamTableEnum.CalS13].DataBuffer[i] =
                                spd[SparamTableEnum.S13].DataBuffer[i] = interpS4Pdata.S13[i];

                                spd[SparamTableEnum.CalS31].DataBuffer[i] =
                                spd[SparamTableEnum.S31].DataBuffer[i] = interpS4Pdata.S31[i];

                                spd[SparamTableEnum.CalS23].DataBuffer[i] =
                                spd[SparamTableEnum.S23].DataBuffer[i] = interpS4Pdata.S23[i];

                                spd[SparamTableEnum.CalS32].DataBuffer[i] =
                                spd[SparamTableEnum.S32].DataBuffer[i] = interpS4Pdata.S32[i];

                                spd[SparamTableEnum.CalS33].DataBuffer[i] =
                                spd[SparamTableEnum.S33].DataBuffer[i] = interpS4Pdata.S33[i];

                                spd[SparamTableEnum.CalS14].DataBuffer[i] =
                                spd[SparamTableEnum.S14].DataBuffer[i] = interpS4Pdata.S14[i];

                                spd[SparamTableEnum.CalS41].DataBuffer[i] =
                                spd[SparamTableEnum.S41].DataBuffer[i] = interpS4Pdata.S41[i];

                                spd[SparamTableEnum.CalS24].DataBuffer[i] =
                                spd[SparamTableEnum.S24].DataBuffer[i] = interpS4Pdata.S24[i];

                                spd[SparamTableEnum.CalS42].DataBuffer[i] =
                                spd[SparamTableEnum.S42].DataBuffer[i] = interpS4Pdata.S42[i];

                                spd[SparamTableEnum.CalS34].DataBuffer[i] =
                                spd[SparamTableEnum.S34].DataBuffer[i] = interpS4Pdata.S34[i];

                                spd[SparamTableEnum.CalS43].DataBuffer[i] =
                                spd[SparamTableEnum.S43].DataBuffer[i] = interpS4Pdata.S43[i];

                                spd[SparamTableEnum.CalS44].DataBuffer[i] =
                                spd[SparamTableEnum.S44].DataBuffer[i] = interpS4Pdata.S44[i];
                            }
                        }
                        else
                        {
                            // Pre Cal SnP table
                            // .............SNP........Cal SNP
                            //0..........S11............Raw11
                            //1..........S12............Raw12
                            //2..........S21............Raw21
                            //3..........S22............Raw22
                            //12.........S13............Raw13
                            //14.........S31............Raw31
                            //13.........S23............Raw23
                            //15.........S32............Raw32
                            //16.........S33............Raw33
                            //27.........S14............Raw14
                            //30.........S41............Raw41
                            //28.........S24............Raw24
                            //31.........S42............Raw42
                            //29.........S34............Raw34
                            //32.........S43............Raw43
                            //33.........S44............Raw44
                            for (int i = 0; i < chanFreqListSize; i++)
                            {
                                // Same chained write as the calibrated branch, but the second
                                // destination is the Raw table for each S-parameter.
                                spd[SparamTableEnum.RawS11].DataBuffer[i] =
                                spd[SparamTableEnum.S11].DataBuffer[i] = interpS4Pdata.S11[i];

                                spd[SparamTableEnum.RawS12].DataBuffer[i] =
                                spd[SparamTableEnum.S12].DataBuffer[i] = interpS4Pdata.S12[i];

                                spd[SparamTableEnum.RawS21].DataBuffer[i] =
                                spd[SparamTableEnum.S21].DataBuffer[i] = interpS4Pdata.S21[i];

                                spd[SparamTableEnum.RawS22].DataBuffer[i] =
                                spd[SparamTableEnum.S22].DataBuffer[i] = interpS4Pdata.S22[i];

                                spd[SparamTableEnum.RawS13].DataBuffer[i] =
                                spd[SparamTableEnum.S13].DataBuffer[i] = interpS4Pdata.S13[i];

                                spd[SparamTableEnum.RawS31].DataBuffer[i] =
                                spd[SparamTableEnum.S31].DataBuffer[i] = interpS4Pdata.S31[i];

                                spd[SparamTableEnum.RawS23].DataBuffer[i] =
                                spd[SparamTableEnum.S23].DataBuffer[i] = interpS4Pdata.S23[i];

                                spd[SparamTableEnum.RawS32].DataBuffer[i] =
                                spd[SparamTableEnum.S32].DataBuffer[i] = interpS4Pdata.S32[i];

                                spd[SparamTableEnum.RawS33].DataBuffer[i] =
                                spd[SparamTableEnum.S33].DataBuffer[i] = interpS4Pdata.S33[i];

                                spd[SparamTableEnum.RawS14].DataBuffer[i] =
                                spd[SparamTableEnum.S14].DataBuffer[i] = interpS4Pdata.S14[i];

                                spd[SparamTableEnum.RawS41].DataBuffer[i] =
                                spd[SparamTableEnum.S41].DataBuffer[i] = interpS4Pdata.S41[i];

                                spd[SparamTableEnum.RawS24].DataBuffer[i] =
                                spd[SparamTableEnum.S24].DataBuffer[i] = interpS4Pdata.S24[i];

                                spd[SparamTableEnum.RawS42].DataBuffer[i] =
                                spd[SparamTableEnum.S42].DataBuffer[i] = interpS4Pdata.S42[i];

                                spd[SparamTableEnum.RawS34].DataBuffer[i] =
                                spd[SparamTableEnum.S34].DataBuffer[i] = interpS4Pdata.S34[i];

                                spd[SparamTableEnum.RawS43].DataBuffer[i] =
                                spd[SparamTableEnum.S43].DataBuffer[i] = interpS4Pdata.S43[i];

                                spd[SparamTableEnum.RawS44].DataBuffer[i] =
                                spd[SparamTableEnum.S44].DataBuffer[i] = interpS4Pdata.S44[i];
                            }
                        }

                        // Runs only after every table has been filled for all chanFreqListSize
                        // points, and still inside the lock.
                        AssignInOutBuffer(chanFreqListSize);

                        // Queues post-processing last, so it starts after the buffers hold the
                        // complete recalled sweep.
                        TracesPostProcessing.AddToProcessQueue(true);
                    }//lock
                }
                else
                    throw new VNAArgumentException(ExceptionEnum.TraceFileInvalid, "Invalid file", "Invalid file");
            }
            catch (Exception e)
            {
                // The error is logged before being thrown again, so it reaches both the event log
                // and the caller.
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallS4PFile.", e);
                throw e;
            }
        }
        #endregion // S4P

        #region SxP interpolation
        /// <summary>
        /// Interpolates the four two-port parameters. Each call passes the source frequencies, the
        /// target frequencies, the source list and the target list, and interpSpline writes into
        /// the target's list.
        /// </summary>
        private void s2PInterp(IMTS2PData myS2P, IMTS2PData interpS2P)
        {
            ChannelComponents.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S11, interpS2P.S11);
            ChannelComponents.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S12, interpS2P.S12);
            ChannelComponents.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S21, interpS2P.S21);
            ChannelComponents.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S22, interpS2P.S22);
        }

        /// <summary>
        /// Single-list form of the same interpolation, for a caller that already holds separate
        /// frequency and data lists.
        /// </summary>
        private void sxPInterp(List<double> freq, List<double> interpFreq, List<FloatComplex> data, List<FloatComplex> interpData)
        {
            ChannelComponents.BaseCalModule.interpSpline(freq, interpFreq, data, interpData);
        }

        /// <summary>
        /// Interpolates every S-parameter the source holds into the target entry with the same key.
        /// The target must already have an entry for each of the source's keys, because it is
        /// looked up by key.
        /// </summary>
        private void sxPInterp(IMTSXPData mySxP, IMTSXPData interpSxP)
        {
            foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> item in mySxP.SparamData)
            {
                ChannelComponents.BaseCalModule.interpSpline(mySxP.FreqList, interpSxP.FreqList, item.Value, interpSxP.SparamData[item.Key]);
            }
        }

        #endregion

        #region Helper Methods

        //VESUVIUS
        internal override void Allocate4PortsParams()
        {
            // Four-port storage, the channel data's per-port DSP parameters included, is allocated
            // only with the external test set on; otherwise nothing changes.
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                ((SparamDataCollection)SparamBuffer).Allocate4PortParams();
                ((TraceCollection)TraceCollection).Allocate4PortParams();
                // Replaces the channel's DSP parameter list with a new one sized to the maximum
                // port count of the external test set.
                ChannelComponents.ChannelData.DspParams = new DSPParamsList(SysConfig.MaxPortsAvailableWithExtTestSetIntVal);
                // The test set's ports get their source powers and power sweep powers as the factory
                // made the first two (the measurement config reads all four ports).
                IIHardwareCalController hwCal = (IIHardwareCalController)SysCtrl.Diagnostics.HardwareCal;
                // The sweep collections are cast to their concrete types so ports can be appended
                // to their PortPowers lists.
                PortPowerCollection pp = (PortPowerCollection)LinearFrequencySweep.PortPowerCollection;
                PowerSweepPortPowerCollection sp = (PowerSweepPortPowerCollection)linearPowerSweep.PowerSweepPortPowerCollection;
                // The port at index 1 of the power sweep is the template: its validation specs,
                // channel objects and range are copied into each new port.
                PowerSweepPortPower p2 = (PowerSweepPortPower)sp.PortPowers[1];
                // Starting at the current count means only missing ports are added. For example,
                // with 2 ports and a maximum of 4, ports with enum values 2 and 3 are added; a
                // second call adds none. Each new port gets its own flat test port calibration for
                // this channel.
                for (PortNumberEnum i = (PortNumberEnum)pp.PortPowers.Count; (int)i < SysConfig.MaxPortsAvailableWithExtTestSetIntVal; i++)
                    pp.PortPowers.Add(new PortPower(i, pp) { ActionClass = AppActionClass, FlatTestPort = new FlatTestPortCalibration(hwCal, i, ChannelNumber) });
                for (PortNumberEnum i = (PortNumberEnum)sp.PortPowers.Count; (int)i < SysConfig.MaxPortsAvailableWithExtTestSetIntVal; i++)
                {
                    // Each validator is built from the template's ValidationSpec but bound to the
                    // new port number i. The linear power cal starts from the system's minimum
                    // source power.
                    PowerSweepPortPower port = new PowerSweepPortPower(i, sp) { ActionClass = AppActionClass,
                        StartPowerValidator = new StartPowerValidator(p2.StartPowerValidator.ValidationSpec, i), StopPowerValidator = new StopPowerValidator(p2.StopPowerValidator.ValidationSpec, i),
                        StepSizeValidator = new StepSizePowerValidator(p2.StepSizeValidator.ValidationSpec, i), SinglePowerValidator = new SinglePowerValidator(p2.SinglePowerValidator.ValidationSpec, i),
                        PowerOffsetValidator = new PowerOffsetPowerValidator(p2.PowerOffsetValidator.ValidationSpec, i),
                        LinearPowerCal = new LinearPowerCal(hwCal, i, ChannelNumber, SysConfig.MinSrcPower) };
                    // All five validators of the new port share the template start validator's
                    // ChannelObjects.
                    foreach (PowerValidator v in new[] { port.StartPowerValidator, port.StopPowerValidator, port.StepSizeValidator, port.SinglePowerValidator, port.PowerOffsetValidator })
                        v.ChannelObjects = p2.StartPowerValidator.ChannelObjects;
                    // The port is appended first, and only then given the template's start power,
                    // stop power, step size and power offset.
                    sp.PortPowers.Add(port);
                    port.SetRange(p2.StartPower, p2.StopPower, p2.StepSize, p2.PowerOffset);
                }
                // Every segment of both the frequency-based and the index-based segmented sweep
                // gets per-port power storage for the same maximum port count.
                foreach (AC_MiddleTierPublic.Sweep.ISegmentedSweep sweep in new[] { (AC_MiddleTierPublic.Sweep.ISegmentedSweep)LinearSegmentedSweep.FreqBased, (AC_MiddleTierPublic.Sweep.ISegmentedSweep)LinearSegmentedSweep.IndexBased })
                    foreach (AC_MiddleTierPublic.Sweep.IFrequencySweepSegment segment in sweep.Segments)
                        ((Sweep.SegPortPowerCollection)segment.PowerCollections).Allocate4PortParams(SysConfig.MaxPortsAvailableWithExtTestSetIntVal);
                // The flexible calibration gets 4-port storage only for this ValleNor value.
                if (SysCtrl.ValleNor == ValleNor.Vesuvius)
                {
                    ((PostProcessing.Calibration.FlexCal)RFCalibrator.FlexibleCal).Allocate4PortParams();
                }
            }
        }

        #endregion

   
        #region ICloneable Members
        /// <summary>
        /// MemberwiseClone is shallow. Only TraceCollection is replaced with its own clone; every
        /// other reference field, including the event delegate zi, is shared with the original.
        /// </summary>
        public object Clone()
        {
            TransmisionReflection clone = (TransmisionReflection)this.MemberwiseClone();
            clone.TraceCollection = (TraceCollection)TraceCollection.Clone();
            return clone;
        }

        #endregion

        #region ITransmissionReflection
        public bool RegenerateWholeSweep
        {
            get
            {
                // Reads true only when both the application action class and the stored flag allow
                // it. It can therefore read false right after being set true.
                return AppActionClass.RegenerateWholeSweep && regenerateWholeSweep;
            }
            set
            {
                // The flag is stored and the event is raised on every set, even when the value is
                // unchanged.
                regenerateWholeSweep = value;

                if (zi != null)
                {
                    // Subscribers receive the new value, this channel's number and the
                    // TransmissionReflection application kind.
                    zi(this, new ThreeParamEventArgs<bool>(
                        value, this.channelNumber,
                        ApplicationEnum.TransmissionReflection));
                }
            }
        }

        /// <summary>
        /// Explicit accessors over the private delegate zi. The Synchronized attribute makes each
        /// add and remove lock the instance, so concurrent subscriptions do not lose each other.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> RegenerateWholeSweepChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                zi += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                zi -= value;
            }
        }

        #endregion

        /// <summary>
        /// Marked NonSerialized so subscribers are not saved with the object. After deserialization
        /// the field is null, which the null check in the setter handles.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> zi;

        /// <summary>
        /// Asks the true-mode stimulus to restart its sweep.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> TMSRestartSweepEvent;
    }
}
