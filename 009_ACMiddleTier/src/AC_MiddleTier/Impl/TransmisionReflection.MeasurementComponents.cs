/*
 * Gives a channel's transmission/reflection object access to noise figure, true mode stimulus and
 * spectrum analysis by passing through to its channel components. It also owns the optical
 * measurement objects. Each of these is built on first read from the channel number, plus the app
 * action for the E/O and O/E ones, and is kept for the life of this object.
 */
using System;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ITransmissionReflection members that no other piece held: noise figure, true mode
    /// stimulus and spectrum analysis through the channel components, and the optical
    /// measurements with the two-port O/E measurement.
    /// </summary>
    internal partial class TransmisionReflection
    {
        /// <summary>
        /// Forwards to the channel components on every read, so nothing is cached here and a
        /// replaced component is seen at once.
        /// </summary>
        public INoiseFigureCollection NoiseFigureCollection
        {
            get { return this.ChannelComponents.NoiseFigureCollection; }
        }

        public ITrueModeStimulus TrueModeStimulus
        {
            get { return this.ChannelComponents.TrueModeStimulus; }
        }

        /// <summary>
        /// False both when no spectrum analysis setup exists and when it exists but is off, so
        /// callers need no null check of their own.
        /// </summary>
        public bool SpectrumAnalysisIsOn
        {
            get { return this.SpectrumAnalysisSetup != null && this.SpectrumAnalysisSetup.IsOn; }
        }

        /// <summary>
        /// Null until OpticalMeasurements is first read; after that the same instance is returned
        /// every time.
        /// </summary>
        private IOpticalMeasurements opticalMeasurements;
        public IOpticalMeasurements OpticalMeasurements
        {
            get
            {
                if (this.opticalMeasurements == null)
                {
                    this.opticalMeasurements = new OpticalMeasurements(this.ChannelNumber);
                }
                return this.opticalMeasurements;
            }
        }

        /// <summary>
        /// Each of these backing fields is created by its property on first read and never replaced
        /// afterwards, so settings made on the returned object persist for this channel.
        /// </summary>
        private IEOOEMeasurement oe2PortMeasurement;
        /// <summary>The two-port electrical/optical measurement of this channel.</summary>
        public IEOOEMeasurement OE2PortMeasurement
        {
            get
            {
                if (this.oe2PortMeasurement == null)
                {
                    this.oe2PortMeasurement = new EOOEMeasurement(this.appAction, this.ChannelNumber, MTEnum.OpticalCalType.EOOEMeasurement);
                }
                return this.oe2PortMeasurement;
            }
        }
        private IEOOEMeasurement eo2PortMeasurement;
        private IFourPortEOOEMeasurement eo4PortMeasurement, oe4PortMeasurement;
        /// <summary>The two-port E/O and four-port E/O and O/E measurements of this channel.</summary>
        public IEOOEMeasurement EO2PortMeasurement
        {
            get { return this.eo2PortMeasurement ?? (this.eo2PortMeasurement = new EOOEMeasurement(this.appAction, this.ChannelNumber, MTEnum.OpticalCalType.EOOEMeasurement)); }
        }
        public IFourPortEOOEMeasurement EO4PortMeasurement
        {
            get { return this.eo4PortMeasurement ?? (this.eo4PortMeasurement = new FourPortEOOEMeasurement(this.appAction, this.ChannelNumber, MTEnum.OpticalCalType.EOOEMeasurement)); }
        }
        public IFourPortEOOEMeasurement OE4PortMeasurement
        {
            get { return this.oe4PortMeasurement ?? (this.oe4PortMeasurement = new FourPortEOOEMeasurement(this.appAction, this.ChannelNumber, MTEnum.OpticalCalType.EOOEMeasurement)); }
        }
    }
}
