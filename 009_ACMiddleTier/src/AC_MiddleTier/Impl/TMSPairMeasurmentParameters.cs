/*
 * Holds the settings for one mixed-mode port pair in a true-mode stimulus measurement: the port
 * pair, measurement type, channel, trApp and next processing state given at construction, plus
 * calibration and measurement sweep parameter objects built from them. Every field is set only in
 * the constructor and exposed through get-only properties. The tmsMode argument decides whether
 * the calibration sweep parameters are created at all.
 */
namespace AC_MiddleTier.Impl
{
    internal class TMSPairMeasurmentParameters : ITrueModeStimulusMeasurementInfo
    {
        AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum portPair;
        /// <summary>
        /// The two calibration fields stay null unless tmsMode is TMSStimulusMode or
        /// TMSMeasurementMode, so readers of the calibration properties must handle null.
        /// </summary>
        TMSCalibrationStateParameters commonCalSweepParameter;
        TMSCalibrationStateParameters differentialCalSweepParameter;

        /// <summary>
        /// The two measurement fields are built in both constructor branches, so they are never
        /// null after construction.
        /// </summary>
        TMSMeasurementStateParameters commonMeasSweepParameter;
        TMSMeasurementStateParameters differentialMeasSweepParameter;
        TrueModeStimulusMeasurmentType measurementType;
        AC_MiddleTier.Impl.PostProcessing.TMS.ITMSProcessingState nextProcessingState;
        AC_MiddleTierPublic.MTEnum.ChannelEnum channelNumber;
        TransmisionReflection trApp;
        public TransmisionReflection TrApp
        {
            get { return trApp; }
        }
        public AC_MiddleTierPublic.MTEnum.ChannelEnum ChannelNumber
        {
            get { return channelNumber; }
        }
        public AC_MiddleTier.Impl.PostProcessing.TMS.ITMSProcessingState NextProcessingState
        {
            get { return nextProcessingState; }
        }
        public TrueModeStimulusMeasurmentType MeasurementType
        {
            get
            {
                return measurementType;
            }
        }

        public AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum PortPair
        {
            get
            {
                return portPair;
            }
        }
        /// <summary>
        /// Returns null when the object was built with a tmsMode other than stimulus or measurement
        /// mode.
        /// </summary>
        public TMSCalibrationStateParameters CommonCalSweepParameter
        {
            get
            {
                return commonCalSweepParameter;
            }
        }
        public TMSCalibrationStateParameters DifferentialCalSweepParameter
        {
            get
            {
                return differentialCalSweepParameter;
            }
        }

        public TMSMeasurementStateParameters CommonMeasSweepParameter
        {
            get
            {
                return commonMeasSweepParameter;
            }
        }
        public TMSMeasurementStateParameters DifferentialMeasSweepParameter
        {
            get
            {
                return differentialMeasSweepParameter;
            }
        }

        /// <summary>
        /// The plain fields are assigned first because the sweep parameter constructors below read
        /// measurementType, channelNumber and trApp back from this instance.
        /// </summary>
        public TMSPairMeasurmentParameters(AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum portPair, TrueModeStimulusMeasurmentType measurementType, AC_MiddleTier.Impl.PostProcessing.TMS.ITMSProcessingState nextProcessingState, AC_MiddleTierPublic.MTEnum.ChannelEnum channelNumber, TransmisionReflection trApp, AC_MiddleTierPublic.MTEnum.TMSState tmsMode)
        {
            this.portPair = portPair;
            this.measurementType = measurementType;
            this.nextProcessingState = nextProcessingState;
            this.channelNumber = channelNumber;
            this.trApp = trApp;
            // For example, TMSStimulusMode builds all four sweep objects, while any other tmsMode
            // leaves both calibration fields null.
            if ((tmsMode == AC_MiddleTierPublic.MTEnum.TMSState.TMSStimulusMode) || (tmsMode == AC_MiddleTierPublic.MTEnum.TMSState.TMSMeasurementMode))
            {
                commonCalSweepParameter = new TMSCalibrationStateParameters(portPair);
                differentialCalSweepParameter = new TMSCalibrationStateParameters(portPair);
                // The common and differential measurement objects differ only in the last
                // argument, which is true for common and false for differential.
                commonMeasSweepParameter = new TMSMeasurementStateParameters(portPair, this.MeasurementType, this.channelNumber, this.trApp, true);
                differentialMeasSweepParameter = new TMSMeasurementStateParameters(portPair, this.MeasurementType, this.channelNumber, this.trApp, false);
            }
            else
            {
                // Builds the same measurement objects as the other branch, with no calibration
                // objects.
                commonMeasSweepParameter = new TMSMeasurementStateParameters(portPair, this.MeasurementType, this.channelNumber, this.trApp, true);
                differentialMeasSweepParameter = new TMSMeasurementStateParameters(portPair, this.MeasurementType, this.channelNumber, this.trApp, false);

            }

        }
    }
}
