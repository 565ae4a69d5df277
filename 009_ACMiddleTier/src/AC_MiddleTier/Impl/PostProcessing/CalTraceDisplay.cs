/*
 * Sets up the trace display of one channel's current application while a calibration runs. Each
 * Show method picks the S-parameters to plot for a port selection or cal type, sets how many
 * traces are shown, and switches the sub-channel layout. Small switch helpers map a port selection
 * to reflection terms, to a full two-port set or to a transmission pair, and count ports or
 * traces. The layout helper either forces a layout sized to the trace count or writes back the one
 * stored by SaveCurrentChannelLayout, so that call has to come first. For THxx the pair shown is
 * resolved from the channel's RF calibrator state and CurrentCalPort.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.PostProcessing
{
    class CalTraceDisplay
    {
        /// <summary>
        /// Traces are filled by index from 0, so it must hold at least as many traces as a Show
        /// method displays, up to four.
        /// </summary>
        private ITraceCollection traceCollection;

        /// <summary>
        /// Resolved on every access, so it follows whatever application the channel is running at
        /// the time of each call.
        /// </summary>
        private IApplication CurrentApp
        {
            get { return SystemControl.Instance.ChannelCollection[currentChannel].CurrentApplication; }
        }

        private ChannelEnum currentChannel;
        private ChannelSubChannelLayoutEnum savedTraceLayout; //!!!must be saved because we change the visual layout setting during cal, thus altering original setting for user.

        /// <summary>
        /// Read only by GetCurrentCalPortPair, so only the THxx path of ShowRealTimeCalDisplay
        /// depends on it.
        /// </summary>
        private CalPort currentCalPort;
        /// <summary>
        /// This property must be set before calling any other function if you want to display the correct traces
        /// </summary>
        public CalPort CurrentCalPort
        {
            set { currentCalPort = value; }
        }

        public CalTraceDisplay(ITraceCollection traceColl, ChannelEnum chanNum)
        {
            traceCollection = traceColl;
            currentChannel = chanNum;
        }

        /// <summary>
        /// This function initialize the CalTraceDisplay for cal across multiple physical ports
        /// ex. cal triggers 3 times during 2 port cal across 3 ports.
        /// </summary>
        /// <param name="calType"></param>
        /// <param name="ports"></param>
        public void ShowRealTimeCalDisplay(CalType calType, CalPort ports)
        {
            // Full two-port and N-port thru show one reflection trace per port. Example: Port123
            // gives S11, S22 and S33 on three traces with the four-sub-channel layout, because
            // case 3 falls through to case 4.
            if (calType == CalType.FullTwoPort || calType == CalType.NPortFullThru)
            {
                ResponseEnum[] sParams;
                FindAllProperSparams(ports, out sParams);
                int numOfCalTrace = GetNumberOfPortsInvolved(ports);
                traceCollection.SetTraceDisplayStatus(numOfCalTrace);
                traceCollection.NumberOfDisplayTrace = numOfCalTrace;
                SetDefaultOrProperTraceLayout(numOfCalTrace, false);
                for (int i = 0; i < numOfCalTrace; i++)
                {
                    traceCollection[i].SetResponse(sParams[i]);
                    traceCollection[i].GraphType = GraphTypeEnum.ALL_S_PARAMS;
                }
            }
            else if (calType == CalType.THxx)
            {
                ResponseEnum[] sParams;

                // THxx ignores the ports argument and shows the four terms of one pair resolved
                // from the calibrator's current measurement. Example: a resolved Port13 gives S11,
                // S13, S31 and S33.
                FindTwoPortSparams(GetCurrentCalPortPair(), out sParams);

                SetDefaultOrProperTraceLayout(4, false);

                traceCollection.SetTraceDisplayStatus(4);
                traceCollection.NumberOfDisplayTrace = 4;
                for (int i = 0; i < 4; i++)
                {
                    traceCollection[i].SetResponse(sParams[i]);
                    traceCollection[i].GraphType = GraphTypeEnum.ALL_S_PARAMS;
                }
            }
            else if (calType == CalType.ECal || calType == CalType.ECalTwoPort)
            {
                ResponseEnum[] sParams;

                FindAllProperSparams(ports, out sParams);

                // ECal shows three traces and ECalTwoPort shows four, read from the reflection
                // list for ports; both use the four-sub-channel layout whatever the trace count.
                int numOfCalTrace = (calType == CalType.ECal) ? (3) : (4);

                traceCollection.SetTraceDisplayStatus(numOfCalTrace);
                traceCollection.NumberOfDisplayTrace = numOfCalTrace;

                SetDefaultOrProperTraceLayout(4, false);

                for (int i = 0; i < numOfCalTrace; i++)
                {
                    traceCollection[i].SetResponse(sParams[i]);
                    traceCollection[i].GraphType = GraphTypeEnum.ALL_S_PARAMS;
                }
            }
            else if (calType == CalType.TOSLI || calType == CalType.TOSMU || calType == CalType.TOSNU)
            {
                ResponseEnum[] sParams;

                // Example: Port12 gives the full S11, S12, S21, S22 set on four traces, Port123
                // gives S11, S22, S33 on three traces, and Port1234 gives the four reflection
                // terms on four traces.
                int numOfPorts = GetNumberOfPortsInvolved(ports);

                if (numOfPorts == 2) //if two port find 2 port sparams,
                    FindTwoPortSparams(ports, out sParams);
                else //else default to 4 trace
                    FindAllProperSparams(ports, out sParams);

                // Only three-port selections yield 3; every other selection, including two-port
                // and four-port ones, yields 4.
                int numOfCalTrace = GetNumberOfTracesForTFR(ports);

                traceCollection.SetTraceDisplayStatus(numOfCalTrace);
                traceCollection.NumberOfDisplayTrace = numOfCalTrace;

                SetDefaultOrProperTraceLayout(numOfCalTrace, false);

                for (int i = 0; i < numOfCalTrace; i++)
                {
                    traceCollection[i].SetResponse(sParams[i]);
                    traceCollection[i].GraphType = GraphTypeEnum.ALL_S_PARAMS;
                }
            }
        }

        /// <summary>
        /// This function initialize the CalTraceDisplay for the calWorkFlow of
        /// MN/PE Through/Reflect, MN/PE SGT and MN/PE SOLR
        /// </summary>
        /// <param name="port"></param>
        public void ShowSingleTraceDisplay(PortNumberEnum port)
        {
            // The cast converts by underlying numeric value, and only sParams[0] is shown. Passing
            // true to the layout helper writes back the saved user layout instead of a one-trace
            // layout.
            ResponseEnum[] sParams;
            FindAllProperSparams((CalPort)port, out sParams);

            SetDefaultOrProperTraceLayout(1, true);

            traceCollection.SetTraceDisplayStatus(1);
            traceCollection.NumberOfDisplayTrace = 1;
            traceCollection[0].SetResponse(sParams[0]);
            traceCollection[0].GraphType = GraphTypeEnum.ALL_S_PARAMS;
        }

        /// <summary>
        /// This function initialize the CalTraceDisplay for the calWorkFlow of
        /// MN/PE Channel Shared and MN/PE Channel Isolated.
        /// </summary>
        /// <param name="port"></param>
        public void ShowTwoTraceDisplay(TransmissionPort port)
        {
            ResponseEnum[] sParams;
            // Example: TransmissionPort.Port23 shows S23 on trace 0 and S32 on trace 1, under the
            // saved user layout.
            FindIsoalationSparams(port, out sParams);

            SetDefaultOrProperTraceLayout(2, true);

            traceCollection.SetTraceDisplayStatus(2);
            traceCollection.NumberOfDisplayTrace = 2;
            traceCollection[0].GraphType = GraphTypeEnum.ALL_S_PARAMS;
            traceCollection[0].SetResponse(sParams[0]);
            traceCollection[1].GraphType = GraphTypeEnum.ALL_S_PARAMS;
            traceCollection[1].SetResponse(sParams[1]);
        }

        public void ShowFourTraceDisplay(CalPort ports)
        {
            ResponseEnum[] sParams;
            // Only the six two-port values fill the array. Example: Port24 gives S22, S24, S42 and
            // S44 on four traces, shown under the saved user layout.
            FindTwoPortSparams(ports, out sParams);

            SetDefaultOrProperTraceLayout(4, true);

            traceCollection.SetTraceDisplayStatus(4);
            traceCollection.NumberOfDisplayTrace = 4;
            for (int i = 0; i < 4; i++)
            {
                traceCollection[i].SetResponse(sParams[i]);
                traceCollection[i].GraphType = GraphTypeEnum.ALL_S_PARAMS;
            }
        }

        public void SaveCurrentChannelLayout()
        {
            // Must run before the calibration changes the layout, because every layout call with
            // useDefault true writes this value back; if it is never called, the field holds the
            // enum's default value.
            savedTraceLayout = CurrentApp.SubChannelLayout;
        }

        private void SetDefaultOrProperTraceLayout(int numOfTrace, bool useDefault)
        {
            // Starting from the saved layout means that useDefault true, or a trace count outside
            // 1 to 4, restores the user's layout unchanged.
            ChannelSubChannelLayoutEnum traceLayout = savedTraceLayout;
            if (!useDefault)
            {
                switch (numOfTrace)
                {
                    case 1:
                        traceLayout = ChannelSubChannelLayoutEnum.ONE_SUB_CHANNEL_NON_POLAR_ONLY1;
                        break;
                    case 2:
                        traceLayout = ChannelSubChannelLayoutEnum.TWO_SUB_CHANNELS_NON_POLAR_2_TRACES;
                        break;
                    case 3:  //sub channel default for three port cals is quad trace each per port eg SOLT
                    case 4:
                        traceLayout = ChannelSubChannelLayoutEnum.FOUR_SUB_CHANNELS_SCALAR_NON_POLAR;
                        break;
                }
            }

            CurrentApp.SubChannelLayout = traceLayout;
        }

        private void FindAllProperSparams(CalPort port, out ResponseEnum[] sParams)
        {
            // Always four slots. Only as many as the selection has ports are filled, in ascending
            // port order, and the rest stay at ResponseEnum's default value.
            sParams = new ResponseEnum[4];

            switch (port)
            {
                //1port
                case CalPort.Port1:
                    sParams[0] = ResponseEnum.S11;
                    break;
                case CalPort.Port2:
                    sParams[0] = ResponseEnum.S22;
                    break;
                case CalPort.Port3:
                    sParams[0] = ResponseEnum.S33;
                    break;
                case CalPort.Port4:
                    sParams[0] = ResponseEnum.S44;
                    break;
                //2port
                case CalPort.Port12:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S22;
                    break;
                case CalPort.Port13:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S33;
                    break;
                case CalPort.Port14:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S44;
                    break;
                case CalPort.Port23:
                    sParams[0] = ResponseEnum.S22;
                    sParams[1] = ResponseEnum.S33;
                    break;
                case CalPort.Port24:
                    sParams[0] = ResponseEnum.S22;
                    sParams[1] = ResponseEnum.S44;
                    break;
                case CalPort.Port34:
                    sParams[0] = ResponseEnum.S33;
                    sParams[1] = ResponseEnum.S44;
                    break;
                //3port
                case CalPort.Port123:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S22;
                    sParams[2] = ResponseEnum.S33;
                    break;
                case CalPort.Port124:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S22;
                    sParams[2] = ResponseEnum.S44;
                    break;
                case CalPort.Port134:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S33;
                    sParams[2] = ResponseEnum.S44;
                    break;
                case CalPort.Port234:
                    sParams[0] = ResponseEnum.S22;
                    sParams[1] = ResponseEnum.S33;
                    sParams[2] = ResponseEnum.S44;
                    break;
                //4port
                case CalPort.Port1234:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S22;
                    sParams[2] = ResponseEnum.S33;
                    sParams[3] = ResponseEnum.S44;
                    break;
                default:
                    break;
            }
        }

        private void FindTwoPortSparams(CalPort port, out ResponseEnum[] sParams)
        {
            // Order is the lower port's reflection, then both transmission terms with the lower
            // index first, then the higher port's reflection. Any value other than the six pairs
            // leaves all four slots at the default.
            sParams = new ResponseEnum[4];

            switch (port)
            {
                case CalPort.Port12:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S12;
                    sParams[2] = ResponseEnum.S21;
                    sParams[3] = ResponseEnum.S22;
                    break;
                case CalPort.Port13:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S13;
                    sParams[2] = ResponseEnum.S31;
                    sParams[3] = ResponseEnum.S33;
                    break;
                case CalPort.Port14:
                    sParams[0] = ResponseEnum.S11;
                    sParams[1] = ResponseEnum.S14;
                    sParams[2] = ResponseEnum.S41;
                    sParams[3] = ResponseEnum.S44;
                    break;
                case CalPort.Port23:
                    sParams[0] = ResponseEnum.S22;
                    sParams[1] = ResponseEnum.S23;
                    sParams[2] = ResponseEnum.S32;
                    sParams[3] = ResponseEnum.S33;
                    break;
                case CalPort.Port24:
                    sParams[0] = ResponseEnum.S22;
                    sParams[1] = ResponseEnum.S24;
                    sParams[2] = ResponseEnum.S42;
                    sParams[3] = ResponseEnum.S44;
                    break;
                case CalPort.Port34:
                    sParams[0] = ResponseEnum.S33;
                    sParams[1] = ResponseEnum.S34;
                    sParams[2] = ResponseEnum.S43;
                    sParams[3] = ResponseEnum.S44;
                    break;
            }
        }

        /// <summary>
        /// Returns the forward and reverse transmission terms of one pair, lower port index first,
        /// for example S13 then S31.
        /// </summary>
        private void FindIsoalationSparams(TransmissionPort port, out ResponseEnum[] sParams)
        {
            sParams = new ResponseEnum[2];

            switch (port)
            {
                case TransmissionPort.Port12:
                    sParams[0] = ResponseEnum.S12;
                    sParams[1] = ResponseEnum.S21;
                    break;
                case TransmissionPort.Port13:
                    sParams[0] = ResponseEnum.S13;
                    sParams[1] = ResponseEnum.S31;
                    break;
                case TransmissionPort.Port14:
                    sParams[0] = ResponseEnum.S14;
                    sParams[1] = ResponseEnum.S41;
                    break;
                case TransmissionPort.Port23:
                    sParams[0] = ResponseEnum.S23;
                    sParams[1] = ResponseEnum.S32;
                    break;
                case TransmissionPort.Port24:
                    sParams[0] = ResponseEnum.S24;
                    sParams[1] = ResponseEnum.S42;
                    break;
                case TransmissionPort.Port34:
                    sParams[0] = ResponseEnum.S34;
                    sParams[1] = ResponseEnum.S43;
                    break;
            }
        }

        /// <summary>
        /// A value not listed returns 0, which leaves the full two-port branch of
        /// ShowRealTimeCalDisplay showing no traces.
        /// </summary>
        private int GetNumberOfPortsInvolved(CalPort ports)
        {
            int numPorts = 0;
            switch (ports)
            {
                case CalPort.Port1:
                case CalPort.Port2:
                case CalPort.Port3:
                case CalPort.Port4:
                    numPorts = 1;
                    break;
                case CalPort.Port12:
                case CalPort.Port13:
                case CalPort.Port14:
                case CalPort.Port23:
                case CalPort.Port24:
                case CalPort.Port34:
                    numPorts = 2;
                    break;
                case CalPort.Port123:
                case CalPort.Port124:
                case CalPort.Port134:
                case CalPort.Port234:
                    numPorts = 3;
                    break;
                case CalPort.Port1234:
                    numPorts = 4;
                    break;
            }
            return numPorts;
        }

        private int GetNumberOfTracesForTFR(CalPort ports)
        {
            int numTrace = 0;
            switch (ports)
            {
                case CalPort.Port123:
                case CalPort.Port124:
                case CalPort.Port134:
                case CalPort.Port234:
                    numTrace = 3;
                    break;
                default:
                    numTrace = 4;
                    break;
            }
            return numTrace;
        }

        private CalPort GetCurrentCalPortPair()
        {
            // Reads the measurement step the channel's RF calibrator is currently on.
            CalMeasurementType measurement = ((RFCalibrator)SystemControl.Instance.ChannelCollection[currentChannel].TransmisionReflection.RFCalibrator).CurrentMeasurement;
            switch (measurement)
            {
                // For transmission, envelope and device-line measurements, CurrentCalPort is
                // returned unchanged as the pair to show.
                case CalMeasurementType.TransmissionPortA1:
                case CalMeasurementType.TransmissionPortB1:
                case CalMeasurementType.TransmissionPortA2:
                case CalMeasurementType.TransmissionPortB2:
                case CalMeasurementType.EnvelopeMeasurementA:
                case CalMeasurementType.EnvelopeMeasurementB:
                    return currentCalPort;
            }

            if (HelperFunctions.IsMeasurementTypeSetToDeviceLine(measurement))
                return currentCalPort;

            PortNumberEnum firstPort, secondPort;
            // Otherwise CurrentCalPort names a single port, and the first CalLists key, in its
            // enumeration order, whose pair contains that port is returned. Example: Port3 with
            // keys Port12 then Port34 returns Port34. With no match the result is Port12.
            foreach (var entry in SystemControl.Instance.ChannelCollection[currentChannel].TransmisionReflection.RFCalibrator.CalLists)
            {
                // Reset on each pass so that a key the helper leaves unassigned cannot match on
                // the previous key's ports.
                firstPort = PortNumberEnum.NotApplicable;
                secondPort = PortNumberEnum.NotApplicable;

                HelperFunctions.GetPortEnumPairFromCalPort(ref firstPort, ref secondPort, entry.Key);
                if (currentCalPort == HelperFunctions.ConvertPortNumToCalPort(firstPort) || currentCalPort == HelperFunctions.ConvertPortNumToCalPort(secondPort))
                    return entry.Key;
            }

            return CalPort.Port12;
        }
    }
}
