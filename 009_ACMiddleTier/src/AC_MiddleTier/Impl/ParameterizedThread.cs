/*
 * Holds the settings for one write to an FTDI USB controller chip and performs that write in
 * ThreadProc. The constructor captures the port, fan state, function and sweep mode. ThreadProc
 * maps the port, prepares the controller's shared FTDIchipwritedata object and writes one byte to
 * the bus. Because that write-data object is shared, its DrivingPort and index fields must be set
 * before GetWriteData builds the byte. In sweep-all manual mode, the configuration's
 * CurrentDrivingPortNumber outlives each instance and advances one step per call through
 * GetLEDPortNum, while a non-sweep instance resets it to Unassigned. Write failures are logged,
 * not rethrown.
 */
using System;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    public class ParameterizedThread
    {
        private FTDIChipControl m_ControllerHandle;
        private MTEnum.PortNumberEnum m_PortNumber;
        private byte m_FanState = 16;
        private ISystemConfiguration m_config;
        private bool m_useFanState;
        private bool m_setValue;
        private MTEnum.FTDIThreadFunc m_function;
        /// <summary>
        /// When true, the Manual function steps through ports using the shared rotation in the
        /// configuration instead of writing the mapped port.
        /// </summary>
        private bool _SweepAllSources;

        public ParameterizedThread(FTDIChipControl controllerHandle, MTEnum.PortNumberEnum portNumber, ISystemConfiguration config,
            byte fanState, bool useFanState, MTEnum.FTDIThreadFunc func, bool value, bool sweepAll)
        {
            m_ControllerHandle = controllerHandle;
            m_PortNumber = portNumber;
            // The explicit cast means config must be a SystemConfiguration (or null); any other
            // ISystemConfiguration implementation throws InvalidCastException here.
            m_config = (SystemConfiguration)config;
            m_FanState = fanState;
            m_useFanState = useFanState;
            m_setValue = value;
            m_function = func;
            _SweepAllSources = sweepAll;
            // Only non-sweep instances clear the shared rotation, so the next sweep-all call
            // starts again from the seed port chosen in ThreadProc.
            if (!_SweepAllSources)
            {
                if (m_config is SystemConfiguration)
                {
                    SystemConfiguration sysConfig = (SystemConfiguration)m_config;
                    // for manual sweeps, this tells me to look at the port as defined by the test set
                    sysConfig.CurrentDrivingPortNumber = DrivingPortNumber.Unassigned;
                }
            }
        }

        /// <summary>
        /// Maps the UI port enum to a driving port: Port_1 gives Port1p with the external test set
        /// on and Port12p otherwise, Port_2 likewise gives Port2p or Port22p, Port_3 and Port_4
        /// always give Port34p and Port44p, and any other value leaves Unassigned.
        /// </summary>
        private void GetPortNumber(out DrivingPortNumber drivingPortNumber)
        {
            drivingPortNumber = DrivingPortNumber.Unassigned;

            switch (m_PortNumber)
            {
                case MTEnum.PortNumberEnum.Port_1:
                    drivingPortNumber = m_config.IsExternalPortsTestSetOn ? DrivingPortNumber.Port1p : DrivingPortNumber.Port12p;
                    break;

                case MTEnum.PortNumberEnum.Port_2:
                    drivingPortNumber = m_config.IsExternalPortsTestSetOn ? DrivingPortNumber.Port2p : DrivingPortNumber.Port22p;
                    break;

                case MTEnum.PortNumberEnum.Port_3:
                    drivingPortNumber = DrivingPortNumber.Port34p;
                    break;

                case MTEnum.PortNumberEnum.Port_4:
                    drivingPortNumber = DrivingPortNumber.Port44p;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// DrivingPort is set before GetWriteData so that the byte built encodes portNum; exactly
        /// one byte is written.
        /// </summary>
        private void TurnonSinglePort(FTDIChipControl ftdiHandle, DrivingPortNumber portNum, byte fanState, bool useFanState)
        {
            byte[] sendData = { 0 };
            UInt32 ftBytesWritten = 0;
                 
            ftdiHandle.FTDIchipwritedata.DrivingPort = portNum;
            sendData = ftdiHandle.FTDIchipwritedata.GetWriteData(fanState, useFanState);
            ftdiHandle.WriteToBus(sendData, 1, ref ftBytesWritten);
        }


        /// <summary>
        /// Writes the byte for portNum through m_ControllerHandle, then returns the next port in
        /// the rotation for the caller to store.
        /// </summary>
        private DrivingPortNumber TurnonAllPortLED (FTDIChipControl ftdiHandle, byte fanState, bool useFanState, bool is4p, DrivingPortNumber portNum)
        {
            DrivingPortNumber retVal = DrivingPortNumber.Unassigned;
            
            TurnonSinglePort(m_ControllerHandle, portNum, fanState, useFanState);

            retVal = GetLEDPortNum(portNum);

            return retVal;
        }

        /// <summary>
        /// Two rotations: Port12p and Port22p alternate, and Port14p goes to Port24p, Port34p,
        /// Port44p and back to Port14p. Any other port, including Port1p, yields Unassigned, so
        /// with the external test set on, ThreadProc reseeds Port1p on every call.
        /// </summary>
        private DrivingPortNumber GetLEDPortNum(DrivingPortNumber portNum)
        {
            DrivingPortNumber retVal = DrivingPortNumber.Unassigned;

            switch (portNum)
            {
                case DrivingPortNumber.Port12p:
                    retVal = DrivingPortNumber.Port22p;
                    break;

                case DrivingPortNumber.Port22p:
                    retVal = DrivingPortNumber.Port12p;
                    break;

                case DrivingPortNumber.Port14p:
                    retVal = DrivingPortNumber.Port24p;
                    break;

                case DrivingPortNumber.Port24p:
                    retVal = DrivingPortNumber.Port34p;
                    break;

                case DrivingPortNumber.Port34p:
                    retVal = DrivingPortNumber.Port44p;
                    break;

                case DrivingPortNumber.Port44p:
                    retVal = DrivingPortNumber.Port14p;
                    break;
            }
            
            return retVal;
        }

        public void ThreadProc()
        {
            byte[] sendData = { 0 };
            byte[] retData = { 0 };
            retData[0] = 0;
            sendData[0] = 0;
            UInt32 ftBytesWritten = 0;
            byte[] rData = { 198 };
            DrivingPortNumber drivingPortNumber = DrivingPortNumber.Unassigned;

            GetPortNumber(out drivingPortNumber);   // do the mapping once here for UI vs. external
            // This must happen before GetWriteData below, because the byte is built from the
            // shared write-data state.
            m_ControllerHandle.FTDIchipwritedata.DrivingPort = drivingPortNumber;

            // The index flag and value have to be in the shared state before the byte is built, so
            // that the written byte carries them.
            if (m_function == MTEnum.FTDIThreadFunc.Index)
            {
                m_ControllerHandle.FTDIchipwritedata.IndexState = true;
                m_ControllerHandle.FTDIchipwritedata.IndexValue = m_setValue;
            }

            sendData = m_ControllerHandle.FTDIchipwritedata.GetWriteData(m_FanState, m_useFanState);

            try
            {
                if (m_ControllerHandle != null)
                {
                    switch (m_function)
                    {
                        case MTEnum.FTDIThreadFunc.Manual:
                            if (!_SweepAllSources)
                                //manual sweep
                                m_ControllerHandle.WriteToBus(sendData, 1, ref ftBytesWritten);
                            else
                            {
                                //channel select or frequency is changed
                                if (m_config is SystemConfiguration)
                                {
                                    SystemConfiguration config = (SystemConfiguration)m_config;
                                    // This seeds the rotation on the first sweep call. It also
                                    // runs after a non-sweep instance has reset the rotation.
                                    if (config.CurrentDrivingPortNumber == DrivingPortNumber.Unassigned)
                                        config.CurrentDrivingPortNumber = m_config.IsExternalPortsTestSetOn ?
                                                                DrivingPortNumber.Port1p : DrivingPortNumber.Port12p;

                                    // Example with the external test set off: Unassigned seeds
                                    // Port12p, Port12p is written and Port22p is stored; the next
                                    // call writes Port22p and stores Port12p.
                                    config.CurrentDrivingPortNumber = TurnonAllPortLED(m_ControllerHandle, m_FanState, m_useFanState, m_config.IsExternalPortsTestSetOn, config.CurrentDrivingPortNumber);
                                }
                            }
                            break;
                        case MTEnum.FTDIThreadFunc.Wakeup:
                            // Sends a fixed one-byte value from rData rather than the data built
                            // from the port and fan state.
                            m_ControllerHandle.WriteToBus(rData, 1, ref ftBytesWritten);
                            // Sleep(0) only gives up the rest of the current time slice.
                            System.Threading.Thread.Sleep(0);
                            break;
                        case MTEnum.FTDIThreadFunc.Index:
                            m_ControllerHandle.WriteToBus(sendData, 1, ref ftBytesWritten);
                            // Cleared after the write, so later writes through the same shared
                            // object do not carry the index bit.
                            m_ControllerHandle.FTDIchipwritedata.IndexState = false;
                            break;

                        default:
                            m_ControllerHandle.WriteToBus(sendData, 1, ref ftBytesWritten);
                            break;
                    }
                }
            }
            catch (Exception e1)
            {
                // Exceptions are not rethrown; the caller gets no sign of failure apart from the
                // event-log entry.
                MtELWrapper.WriteErrorToEventLog("Failed LED write to the USB controller chip", e1);
            }
        }
        
    }// class ParameterizedThread
}// ns
