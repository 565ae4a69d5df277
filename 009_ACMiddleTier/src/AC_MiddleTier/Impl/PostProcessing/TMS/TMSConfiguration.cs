/*
 * Works out which ports a Multiport TMS sweep drives, from the sweep type, the mixed-mode port
 * configuration and the port settings for each configuration. GetCurrentPortPair answers for the
 * differential sweeps and GetCurrentPort for the single-ended ones. Each starts from a fixed
 * default, PORT_1_2 or PORT_1, and overwrites it only for the sweep type and configuration pairs
 * it lists. In those cases it reads the pair or port from the settings object that belongs to that
 * configuration. Any other combination returns the default without reading portSettings. The class
 * is static and keeps no state, so results depend only on the arguments.
 */
namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    internal static class TMSConfiguration
    {
        internal enum TmsSubSweep
        {
            /// <summary>
            /// Sweep for differential calibration for port pair 1.
            /// </summary>
            DifferentialCalibration,
            /// <summary>
            /// Sweep for first pair of ports for normal differential sweeps measurements.
            /// </summary>
            DifferentialMeasurement,
            SingleEnded
        }

        /// <summary>
        /// Retrieves the current stimulus port pair for Multiport TMS depending on the sweep type, port configuration and port settings.
        /// </summary>
        /// <returns>
        /// Returns the current stimulus port pair for Multiport TMS depending on the sweep type, port configuration and port settings.
        /// </returns>
        internal static AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum GetCurrentPortPair(TrueModeStimulusMeasurmentType sweepType, AC_MiddleTierPublic.MTEnum.MixedModeType portConfig, AC_MiddleTierPublic.IMixedModePortSettings portSettings)
        {
            // Returned unchanged for every combination not matched below.
            AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum portPair = AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum.PORT_1_2;
            switch (sweepType)
            {

                //   1 Diff:         Port pair 1
                //   1 Diff & 1 SE:  Port pair 1
                //   2 Diff:         Port pair 1
              case TrueModeStimulusMeasurmentType.ForwardDifferential:
                    // Forward differential uses Pair1 of whichever setup matches the
                    // configuration; a configuration not listed keeps PORT_1_2.
                    switch (portConfig)
                    {
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                            portPair = portSettings.OneDifferentialSetup.Pair1;
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_ONE_SINGLE_ENDED:
                            portPair = portSettings.OneDiffOneSingletonSetup.Pair1;
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_TWO_SINGLE_ENDED:
                            portPair = portSettings.OneDiffTwoSingletonsSetup.Pair1;
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.TWO_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                            portPair = portSettings.TwoDifferentialSetup.Pair1;
                            break;
                    }
                    break;

                //   2 Diff:         Port pair 2
                case TrueModeStimulusMeasurmentType.ReverseDifferential:
                    // Reverse differential reads a second pair only in the two-differential
                    // configuration. For example, ONE_DIFFERENTIAL_TWO_SINGLE_ENDED with this
                    // sweep type returns PORT_1_2.
                    switch (portConfig)
                    {
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.TWO_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                            portPair = portSettings.TwoDifferentialSetup.Pair2;
                            break;
                    }
                    break;

              // Single-ended sweep types leave the default pair; their port is chosen by
              // GetCurrentPort.
              case TrueModeStimulusMeasurmentType.ReverseSingleEnded1:
                    break;

                case TrueModeStimulusMeasurmentType.ReverseSingleEnded2:
                    break;

              default:
                    break;
            }
            return portPair;
        }

        /// <summary>
        /// Returns the single-ended stimulus port for the reverse single-ended sweep types,
        /// defaulting to PORT_1 for any other sweep type.
        /// </summary>
        internal static AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum GetCurrentPort(TrueModeStimulusMeasurmentType sweepType, AC_MiddleTierPublic.MTEnum.MixedModeType portConfig, AC_MiddleTierPublic.IMixedModePortSettings portSettings)
        {
            AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum port = AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum.PORT_1;
            switch (sweepType)
            {
                case TrueModeStimulusMeasurmentType.ReverseSingleEnded1:
                    switch(portConfig)
                    {
                        // The four-single-ended configurations keep PORT_1; only the one- and
                        // two-single-ended configurations read SingleEndedPort1 from their own
                        // setup.
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.TWO_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_ONE_SINGLE_ENDED:
                            port = portSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_TWO_SINGLE_ENDED:
                            port = portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                            break;
                    }
                    break;
                case TrueModeStimulusMeasurmentType.ReverseSingleEnded2:
                    // A second single-ended port is read only for
                    // ONE_DIFFERENTIAL_TWO_SINGLE_ENDED, which returns its SingleEndedPort2; every
                    // other configuration keeps PORT_1.
                    switch(portConfig)
                    {
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_ONE_SINGLE_ENDED:
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.TWO_DIFFERENTIAL_FOUR_SINGLE_ENDED:
                            break;
                        case AC_MiddleTierPublic.MTEnum.MixedModeType.ONE_DIFFERENTIAL_TWO_SINGLE_ENDED:
                            port = portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                            break;
                    }
                    break;
                default:
                    break;
            }
            return port;
        }
    }
}
