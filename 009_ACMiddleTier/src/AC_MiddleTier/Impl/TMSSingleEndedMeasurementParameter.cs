/*
 * Holds the inputs for one single-ended true-mode stimulus measurement. At construction it builds
 * a TMSSingleEndedMeasurementParameters from the port, port pair, measurement type, application,
 * port configuration and TMS mode. The port pair, configuration and mode are kept only inside that
 * built object, and no member can change after construction.
 */
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.TMS;

namespace AC_MiddleTier.Impl
{
    internal class TMSSingleEndedMeasurementParameter : ITrueModeStimulusMeasurementInfo
    {
        
        TrueModeStimulusMeasurmentType measurementType;
        ITMSProcessingState nextProcessingState;
        MTEnum.MixedModeSingleEndedPortEnum portSE;
        MTEnum.ChannelEnum channelNumber;
        TMSSingleEndedMeasurementParameters singleEndedMeasSweepParameter;
        TransmisionReflection trApp;

        public TransmisionReflection TrApp
        {
            get { return trApp; }
        }

        public MTEnum.ChannelEnum ChannelNumber
        {
            get { return channelNumber; }
        }

        public MTEnum.MixedModeSingleEndedPortEnum PortSE
        {
            get { return portSE; }
        }

        public TrueModeStimulusMeasurmentType MeasurementType
        {
            get { return measurementType; }
        }

        public ITMSProcessingState NextProcessingState
        {
            get { return nextProcessingState; }
        }

        public TMSSingleEndedMeasurementParameters SingleEndedMeasSweepParameter
        {
            get { return singleEndedMeasSweepParameter; }
        }

        // Will be used to return single end measurement
        public TMSSingleEndedMeasurementParameter(MTEnum.MixedModeSingleEndedPortEnum portNum, MTEnum.MixedModePortPairEnum portPair, TrueModeStimulusMeasurmentType measurementType, ITMSProcessingState nextProcessingState, MTEnum.ChannelEnum channelNumber, TransmisionReflection trApp, MTEnum.MixedModeType portConfig, MTEnum.TMSState tmsMode)
        {
            this.measurementType = measurementType;
            this.nextProcessingState = nextProcessingState;
            portSE = portNum;
            this.channelNumber = channelNumber;
            this.trApp = trApp;
            // Reads the MeasurementType and TrApp properties, so the field assignments above must
            // come before this call.
            this.singleEndedMeasSweepParameter = new TMSSingleEndedMeasurementParameters(portNum, portPair, MeasurementType, TrApp, portConfig, tmsMode);
        }
    }
}
