/*
 * Declares the IF calibration handler: start a calibration, load gain-ratio data from a file,
 * compute and store the four receiver gain ratios, and pass a FreqListComputation to
 * SendListToNios. The four ratios are exposed as read-only Complex properties and are also
 * returned through ref parameters by one overload. CalibrationComplete lets callers learn when
 * calibration finishes.
 */
using System;

using Mobius_USB_Interface;

namespace KittyHawkHWLib
{
    public interface IifCalibrationHandler
    {
        event EventHandler CalibrationComplete;
        
        bool CalibrateIF(bool join);

        bool ReceieveIFGainCalData(string filename);

        bool CalculateAndSaveIFRecieverGainRatios();

        bool CalculateAndSaveIFRecieverGainRatios(ref Complex if_3p5M_ReceiverGainRatio_Fwd,
                                                                ref Complex if_3p5M_ReceiverGainRatio_Rev,
                                                                ref Complex if_280K_ReceiverGainRatio_Fwd,
                                                                ref Complex if_280K_ReceiverGainRatio_Rev);

        Complex If3p5M_ReceiverGainRatio_Fwd { get; }

        Complex If3p5M_ReceiverGainRatio_Rev { get; }

        Complex If280K_ReceiverGainRatio_Fwd { get; }

        Complex If280K_ReceiverGainRatio_Rev { get; }

        void SendListToNios(FreqListComputation myComputation,
                              UInt32 numberOfPoints,
                              UInt32 SamplesPerPoint,
                              UInt32 powerLevel);
        /// <summary>
        /// This overload takes no point count, samples per point or power level, unlike the
        /// four-argument form above.
        /// </summary>
        void SendListToNios(FreqListComputation myComputation);
    }
}
