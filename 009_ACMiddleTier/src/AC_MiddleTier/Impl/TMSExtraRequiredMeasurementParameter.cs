/*
 * Gathers what a true-mode stimulus extra sweep needs: the measurement type, the next processing
 * state, the channel, the transmission/reflection application, the driving port or ports, and the
 * parameter numbers of measurements already done. The constructor resolves the ports either from a
 * port pair or from a single mixed-mode port. It then builds one
 * TMSExtraRequiredMeasurementParameters for portX and copies each done measurement's parameter
 * number into AlreadyDoneTMSSweepList. Nothing can be changed through the public members except
 * the contents of the returned list.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    internal class TMSExtraRequiredMeasurementParameter : ITrueModeStimulusMeasurementInfo
    {
        //This class only used for FILLING the parameters based on a list of done faster measurements
        //Dependeing on the Mixed mode port enum and diff pair enum it sets one sweep or two sweeps
        //and store the done measuremnts in list
        public TrueModeStimulusMeasurmentType MeasurementType
        {
            get { return measurementType; }
        }

        public Impl.PostProcessing.TMS.ITMSProcessingState NextProcessingState
        {
            get { return nextProcessingState; }
        }

        public MTEnum.PortNumberEnum PortX
        {
            get { return portX; }
        }

        public MTEnum.PortNumberEnum PortY
        {
            get { return portY; }
        }

        /// <summary>
        /// Returns the live list, so a caller's changes alter this object's record of done sweeps.
        /// </summary>
        public List<ushort> AlreadyDoneTMSSweepList
        {
            get { return alreadyDoneTMSSweepList; }
        }

        public TransmisionReflection TrApp
        {
            get { return trApp; }
        }

        public MTEnum.ChannelEnum ChannelNumber
        {
            get { return channelNumber; }
        }

        public TMSExtraRequiredMeasurementParameters ExtraSweepMeasurementParam
        {
            get { return extraSweepMeasurementParam; }
        }

        List<UInt16> alreadyDoneTMSSweepList = new List<ushort>();
        /// <summary>
        /// Both ports start as ALL, and portY stays ALL in the single-port path.
        /// </summary>
        MTEnum.PortNumberEnum portX = MTEnum.PortNumberEnum.ALL; 
        MTEnum.PortNumberEnum portY = MTEnum.PortNumberEnum.ALL;
        TrueModeStimulusMeasurmentType measurementType;
        Impl.PostProcessing.TMS.ITMSProcessingState nextProcessingState;
        MTEnum.ChannelEnum channelNumber;
        TransmisionReflection trApp;
        TMSExtraRequiredMeasurementParameters extraSweepMeasurementParam;

        public TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType measurementType, Impl.PostProcessing.TMS.ITMSProcessingState nextProcessingState,
            MTEnum.ChannelEnum channelNumber, TransmisionReflection trApp, List<MeasurementParameters> measurementParamList,
            MTEnum.MixedModeSingleEndedPortEnum portNum, MTEnum.MixedModePortPairEnum portPair, bool pairExtraSweep)
        {
            this.measurementType = measurementType;
            this.nextProcessingState = nextProcessingState;
            this.channelNumber = channelNumber;
            this.trApp = trApp;
            if (pairExtraSweep == true)
            {
                // Pair mode fills both ports from the port pair; portNum is not used on this path.
                TrueModeStimulusUtilities.getIndividualPortPair(ref portX, ref portY, portPair);
            }
            else
            {
                // Single mode fills only portX from the single-ended port, and portPair is
                // ignored.
                HelperClass.GetSingletonPortPair(ref portX, portNum);
                portY = MTEnum.PortNumberEnum.ALL;
            }
            // Built from portX alone, even in pair mode. It takes the channel from trApp, not from
            // the channelNumber argument.
            extraSweepMeasurementParam = new TMSExtraRequiredMeasurementParameters(portX, measurementType, trApp.ChannelNumber, trApp);
            // The list must not be null. An empty list leaves the done list empty, and repeated
            // parameter numbers are kept as repeats.
            foreach (MeasurementParameters measParam in measurementParamList)
            {                
                alreadyDoneTMSSweepList.Add(measParam.MeasurementParameter);
            }
        }
    }
}
