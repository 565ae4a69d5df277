/*
 * Drives a phase calibration on channel one through one lazily created shared instance. Initialize
 * must run first. It configures channel one (single layout, four rectangular enhanced-ratio
 * traces, single sweep, phase compensation off, zero phase offset), then builds the calibration
 * frequency list and keeps it and the channel in fields that SetCalPointFrequency, SetPhaseOffset
 * and FrequencyList read. For each calibration point, SetCalPointFrequency moves segment 0's CW
 * frequency to one entry of that list, and StartSweep runs a full sweep and commits.
 * InitializePortPair chooses which port voltages traces one to four read.
 */
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    public class PhaseCalHardwareControl
    {
        /// <summary>
        /// Created on first access of Instance and then reused.
        /// </summary>
        private static PhaseCalHardwareControl hardwareControl;

        /// <summary>
        /// Null until Initialize runs; before that, SetCalPointFrequency throws and FrequencyList
        /// returns null.
        /// </summary>
        private List<double> calFreqList;
        /// <summary>
        /// Channel one, captured by Initialize; SetCalPointFrequency and SetPhaseOffset write
        /// through it, while StartSweep uses the channel passed to it instead.
        /// </summary>
        private AC_MiddleTierPublic.IChannel channel;
        private PhaseCalHardwareControl() { }

        public static PhaseCalHardwareControl Instance 
        {
            get
            {
                if (hardwareControl == null)
                {
                    hardwareControl = new PhaseCalHardwareControl();
                }
                return hardwareControl;
            }
        }

        private AC_MiddleTier.Impl.ActionClass.IIActionClass TrActionObj
        {
            get
            {
                // Indexed by the currently active channel's number, not by the stored channel
                // field, so it reaches channel one's action object only when channel one is
                // active.
                return AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance.ChannelActionsList[(int)SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].TrActionObj;
            }
        }

        public void Initialize()
        {
            // set channel = CH1
            channel = SystemControl.Instance.ChannelCollection[MTEnum.ChannelEnum.ChannelOne];

            // set Layout = 1x1
            SystemControl.Instance.ChannelCollection.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.SingleChannel;
            ITraceCollection traceCollection = channel.CurrentApplication.TraceCollection;
            traceCollection.NumberOfDisplayTrace = 4;
            List<MTEnum.TraceEnum> displayedTraceList = traceCollection.GetDisplayTraceList(traceCollection.NumberOfDisplayTrace);
            foreach (MTEnum.TraceEnum traceEnum in displayedTraceList) // set Enhanced Ratio on all displayed traces
            {
                traceCollection[(int)traceEnum].GraphType = MTEnum.GraphTypeEnum.Rectangular;
                traceCollection[(int)traceEnum].SetResponse(MTEnum.ResponseEnum.EnhancedRatio);
            }

            // remove Apply 2.4mm save calibration button set [misuse of this variable]
            IIApplicationAccessPoint appAccessPoint = ChannelAccessPointsCollection.Instance[MTEnum.ChannelEnum.ChannelOne].ActiveAppAccessPointObj;
            appAccessPoint.TrCalibrator.CalStatus = false;

            // set segment table including the 70KHz
            calFreqList = CreatePhaseCalFrequencies();
            ((AC_MiddleTierPublic.IApplication)channel.TransmisionReflection).LinearFrequencySweep.Frequency.InputFrequencyList(calFreqList); // notification
            // The IF bandwidth goes on segment 0, the same segment whose CW frequency
            // SetCalPointFrequency changes for each point.
            channel.TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[0].SegmentIFBW = 300;

            // select appropriate S21 & S12 voltage reading for current port pair selection [no need to do this manually]

            // set sweep to single sweep
            channel.Hold.SingleSweepHoldChannel();    // notification

            // Disable Phase Compensation
            ((AC_MiddleTierPublic.IApplication)channel.TransmisionReflection).PhaseOffsetCalIsApplied = false;
            channel.TransmisionReflection.TrueModeStimulus.PhaseSweepState = false;     // notification
            SystemControl.Instance.ChannelCollection.ActiveChannel.InternalSrcControl.IsBothSRCON = true;  // notification

            // Set phase offset angle to zero [bypasses problem #1] 
            SetPhaseOffset(0.0);    // notification 
            SendSpurAvoidanceStateToDSP(false); // notification has to be called after this method has been called.
            SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ChannelOne);
        }

        private void SendSpurAvoidanceStateToDSP(bool spurAvoidanceState)
        {
            // The flag is set before SettingChanges is called so that the call sees it.
            TrActionObj.ActionFlag.SetOn(ActionBitField.Flag.SendMeasConfig);
            TrActionObj.SettingChanges();
        }

        public void SetCalPointFrequency(int calPoint)
        {
            // An index past the end of the list returns without changing anything; a negative
            // index throws from the list indexer.
            if (calPoint > (calFreqList.Count - 1))
            {
                return;
            }
            // set phase cal point frequency ie. sweep start = sweep end = phase cal point frequency
            channel.TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[0].CwFreq = calFreqList[calPoint];
            // Commits channel one right away so the new CW frequency is applied without waiting
            // for another commit.
            SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ChannelOne);
        }

        public void SetPhaseOffset(double phaseOffset)
        {
            ((AC_MiddleTierPublic.IApplication)channel.TransmisionReflection).PhaseOffset = phaseOffset;   // notification
        }

        /// <summary>
        /// Works on the channel argument, which may differ from the one set up by Initialize. It
        /// waits for a full sweep to finish and notify listeners before committing the current
        /// application.
        /// </summary>
        public void StartSweep(AC_MiddleTierPublic.IChannel channel)
        {
            // (re)start phase cal point frequency sweep
            channel.RestartSweep();
            channel.WaitFullSweepAndInformListener();
            channel.CurrentApplication.Commit();
        }

        public List<double> FrequencyList
        {
            get
            {
                return calFreqList;
            }
        }

        public void InitializePortPair(PortPair portPair)
        {
            // Ports one and two in either order select InitializePortPair12. Ports one and three,
            // only in that order and only with the external ports test set on, select
            // InitializePortPair13. Any other pair changes nothing.
            if ((portPair.PortA == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne && portPair.PortB == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo) ||
                (portPair.PortA == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo && portPair.PortB == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne))
            {
                InitializePortPair12();
            }
            else if ((portPair.PortA == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne && portPair.PortB == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree) &&
                SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                InitializePortPair13();
            }
        }

        private void InitializePortPair12()
        {
            // select appropriate S21 & S12 voltage reading for current port pair selection [no need to do this manually]
            ITraceCollection traceCollection = SystemControl.Instance.ChannelCollection[MTEnum.ChannelEnum.ChannelOne].CurrentApplication.TraceCollection;

            // Trace 1 = Amplitude S21
            IResponse response = traceCollection[MTEnum.TraceEnum.TraceOne].Response;                    // notification
            // Every trace is driven from port one and divided by ReferenceOne; the traces differ
            // only in the numerator voltage.
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.A1Voltage;                      // notification
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;                 

            // Trace 2 = Amplitude S12
            response = traceCollection[MTEnum.TraceEnum.TraceTwo].Response;                         // notification
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.A2Voltage;                         // notification
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            // Trace 3 = Phase S21
            response = traceCollection[MTEnum.TraceEnum.TraceThreeStandard].Response;               // notification
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.B1Voltage;                         // notification
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            // Trace 4 = Phase S12
            response = traceCollection[MTEnum.TraceEnum.TraceFourStandard].Response;                // notification
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.B2Voltage;                         // notification
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ChannelOne);
        }

        private void InitializePortPair13()
        {
            // select appropriate S31 & S13 voltage reading for current port pair selection [no need to do this manually]
            ITraceCollection traceCollection = SystemControl.Instance.ChannelCollection[MTEnum.ChannelEnum.ChannelOne].CurrentApplication.TraceCollection;

            // Trace 1 = Amplitude S31
            IResponse response = traceCollection[MTEnum.TraceEnum.TraceOne].Response;                   
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.A1Voltage;                     
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;             

            // Trace 2 = Amplitude S13
            response = traceCollection[MTEnum.TraceEnum.TraceTwo].Response;
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            // Only traces two and four differ from the ports one and two setup, reading A3 and B3
            // in place of A2 and B2.
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.A3Voltage;
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            // Trace 3 = Phase S31
            response = traceCollection[MTEnum.TraceEnum.TraceThreeStandard].Response;
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.B1Voltage;
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            // Trace 4 = Phase S13
            response = traceCollection[MTEnum.TraceEnum.TraceFourStandard].Response;
            response.DrivingPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            response.Numerator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.B3Voltage;
            response.Denominator = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ReferenceOne;

            SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ChannelOne);
        }

        public List<double> CreatePhaseCalFrequencies()
        {
            // Calibration targets in hertz, woven into the 10 MHz grid built below; targets above
            // the configured high source frequency are never reached.
            double[] freqArray = { 1.5e9, 2.5e9, 3.175e9, 5.0e9, 6.35e9, 8.0e9, 
                                   10.0e9, 12.7e9, 16.0e9, 20.0e9, 25.4e9, 32.0e9, 
                                   38.0e9, 40.0e9, 50.8e9, 70.0e9 };

            int index = 0;
            // A target is inserted once a grid point lies less than this distance below it.
            double diff = 10e6;

            double freqToInclude = freqArray[index];
            double stepFreq = 10e6;
            List<double> freqList = new List<double>();

            double startFreq = 10e6;
            double highEndSrcFreq = SystemControl.Instance.Configuration.HighSrcFreq;
            // maxFreq bounds the grid loop and highEndSrcFreq decides whether target plus 1 Hz is
            // added; both take the same configured value.
            double maxFreq = SystemControl.Instance.Configuration.HighSrcFreq;
            // only add the 70 kHz if the low end frequency extension option is installed in the system
            if (SystemControl.Instance.Configuration.OptionsAvailable.LowEndFrequencyExtension_070)
            {
                double lowEndSrcFreq = ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq();

                // 70 kHz goes first, ahead of the grid, only when the option is installed and the
                // source can go that low.
                if (lowEndSrcFreq <= 70000.0)
                {
                    freqList.Add(70000.0);
                }
            }

            bool crossedUpper = false;

            bool completedListOfSpecifiedPhaseCalFreqs = false;

            while (!crossedUpper)
            {
                // Grid points at or within 1 Hz below the pending target are skipped, so a grid
                // point equal to a target is replaced by the target triplet. After the last
                // target, this also drops every grid point from 70 GHz minus 1 Hz upward.
                if (startFreq < freqToInclude - 1.0)
                {
                    freqList.Add(startFreq);
                }
                if (!completedListOfSpecifiedPhaseCalFreqs)
                {
                    // Example: for target 3.175 GHz, the grid point 3.17 GHz is added first and
                    // then passes 3.17 GHz > 3.165 GHz, so 3.174999999, 3.175 and 3.175000001 GHz
                    // follow, then 3.18 GHz. For 1.5 GHz, the grid point 1.49 GHz is not greater
                    // than 1.49 GHz, so the triplet comes at the 1.5 GHz grid point.
                    if (startFreq > freqToInclude - diff)
                    {
                        freqList.Add(freqToInclude - 1.0);
                        freqList.Add(freqToInclude);
                        // The +1 Hz point is left out when the target is at or above the high end;
                        // with a 20 GHz high source frequency, the 20 GHz target gives only
                        // 19.999999999 GHz and 20 GHz.
                        if (freqToInclude < highEndSrcFreq)
                        {
                            freqList.Add(freqToInclude + 1.0);
                        }

                        index++;
                        // Only one target is consumed per grid step; after the last one, the flag
                        // stops further insertions.
                        if (index <= (freqArray.Length - 1))
                        {
                            freqToInclude = freqArray[index];
                        }
                        else
                        {
                            completedListOfSpecifiedPhaseCalFreqs = true;
                        }
                    }
                }

                startFreq += stepFreq;
                // The check follows the increment, so the last grid point processed is the largest
                // multiple of 10 MHz not above maxFreq.
                if (startFreq > maxFreq)
                {
                    crossedUpper = true;
                }
            }

            return freqList;
        }
    }
}
