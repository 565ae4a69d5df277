using System;
using AC_MiddleTierPublic;
using System.Threading;

namespace PAL
{
	/// <summary>
	/// Responsible for processing the pulses set up to be externally collected
	/// and stored in the PulseProcessing class upon cal step start event.
	/// Carries out the algorithm necessary to generate the
	/// twelve(init val computation step and low/high for 5 values) required values
	/// per step.
	/// </summary>
	interface IIFCalProcessor
	{
        PALEnums.IFCalSequencePerBand Step { get; set; }
        PALEnums.IFFreqEnum IfFreq { get; set; }
        PALEnums.HighLowBand CBand { get; set; }
        uint NumberOfSamples { get; set; }

        /// <summary>
        /// Collects pulse data from the processing object for the current step and band; the sample
        /// count comes from NumberOfSamples.
        /// </summary>
        void AccumulateData(IPALIFDigitizerProcessing param);
        /// <summary>
        /// All phases of cal and the order required is handled internally, if 
        /// TriggerNextStep is called out of order, it throws an exception
        /// </summary>
        void TriggerNextStep();

        /// <summary>
        /// Signalled when a calibration run finishes; as an AutoResetEvent it releases only one
        /// waiting thread per signal.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }

        void StartCal();
        void AbortCal();

        IGainRangingCoefficients Coeffs { get; }


        /// <summary>
        /// Raised with the calibration progress as a percentage.
        /// </summary>
        event EventHandler<OneParamEventArg<float>> IFCalPercentageEvent;

        /// <summary>
        /// False when the last run was aborted or did not finish; Coeffs should then not be taken
        /// as a fresh result.
        /// </summary>
        bool LastCalCompleted { get; }
	}
}
