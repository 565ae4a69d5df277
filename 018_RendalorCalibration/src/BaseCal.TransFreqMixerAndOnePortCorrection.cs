/*
 * Applies calibration error-term corrections to raw complex measurement arrays. It covers
 * transmission-frequency response, mixer gain, mixer match, reflection plus transmission together,
 * full one-port and one-port response, and includes a helper that builds and evaluates 4x4
 * determinants from the a and b coefficient fields. Each correction reads raw points from Smnr or
 * Snnr, looks up error terms in OCX by a term index and by a calibration-frequency index from
 * m_freqMap or get_imap, and writes results to Smnc or Snnc. Most corrections come as three
 * overloads: whole sweep over NAppPoints, a single index, and a block of npoints starting at
 * srtindex. The calibration model or port number chooses which OCX term rows are used.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region calculate_determinant4x4
        /// <summary>
        /// Loads the shared ADET matrix from the b and a coefficient fields and returns its complex
        /// determinant; ADET is overwritten on every call, so its contents after return belong to
        /// the last case computed.
        /// </summary>
        private FloatComplex calculate_determinant4x4(int myCase)
        {
            FloatComplex ll_N;

            // Case 0 is the plain b matrix; in a two-digit case the tens digit picks which row of
            // a (a11..a14, a21..a24, ...) is used and the units digit picks which ADET row it
            // replaces, the other three rows keeping their b values. Example: 23 puts a21..a24
            // into row index 2. An unlisted value leaves ADET as the previous call left it.
            switch (myCase)
            {
                // row #1 substituted
                case 0:
                    // All sixteen entries come from b, giving the base determinant that the
                    // substituted cases share three rows with.
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 11:
                    // Tens digit 1, units digit 1: row a1 replaces the first row of b.
                    ADET[0, 0] = a11;
                    ADET[0, 1] = a12;
                    ADET[0, 2] = a13;
                    ADET[0, 3] = a14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 12:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = a11;
                    ADET[1, 1] = a12;
                    ADET[1, 2] = a13;
                    ADET[1, 3] = a14;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 13:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = a11;
                    ADET[2, 1] = a12;
                    ADET[2, 2] = a13;
                    ADET[2, 3] = a14;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 14:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = a11;
                    ADET[3, 1] = a12;
                    ADET[3, 2] = a13;
                    ADET[3, 3] = a14;
                    break;
                // row #2 substituted
                case 21:
                    // Tens digit 2: row a2 replaces the first row; cases 22 to 24 move it to rows
                    // two to four.
                    ADET[0, 0] = a21;
                    ADET[0, 1] = a22;
                    ADET[0, 2] = a23;
                    ADET[0, 3] = a24;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 22:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = a21;
                    ADET[1, 1] = a22;
                    ADET[1, 2] = a23;
                    ADET[1, 3] = a24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 23:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = a21;
                    ADET[2, 1] = a22;
                    ADET[2, 2] = a23;
                    ADET[2, 3] = a24;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 24:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = a21;
                    ADET[3, 1] = a22;
                    ADET[3, 2] = a23;
                    ADET[3, 3] = a24;
                    break;
                // row #3 substituted
                case 31:
                    // Tens digit 3: row a3 substituted into the row named by the units digit.
                    ADET[0, 0] = a31;
                    ADET[0, 1] = a32;
                    ADET[0, 2] = a33;
                    ADET[0, 3] = a34;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 32:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = a31;
                    ADET[1, 1] = a32;
                    ADET[1, 2] = a33;
                    ADET[1, 3] = a34;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 33:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = a31;
                    ADET[2, 1] = a32;
                    ADET[2, 2] = a33;
                    ADET[2, 3] = a34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 34:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = a31;
                    ADET[3, 1] = a32;
                    ADET[3, 2] = a33;
                    ADET[3, 3] = a34;
                    break;
                // row #4 substituted
                case 41:
                    // Tens digit 4: row a4 substituted into the row named by the units digit.
                    ADET[0, 0] = a41;
                    ADET[0, 1] = a42;
                    ADET[0, 2] = a43;
                    ADET[0, 3] = a44;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 42:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = a41;
                    ADET[1, 1] = a42;
                    ADET[1, 2] = a43;
                    ADET[1, 3] = a44;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 43:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = a41;
                    ADET[2, 1] = a42;
                    ADET[2, 2] = a43;
                    ADET[2, 3] = a44;
                    ADET[3, 0] = b41;
                    ADET[3, 1] = b42;
                    ADET[3, 2] = b43;
                    ADET[3, 3] = b44;
                    break;
                case 44:
                    ADET[0, 0] = b11;
                    ADET[0, 1] = b12;
                    ADET[0, 2] = b13;
                    ADET[0, 3] = b14;
                    ADET[1, 0] = b21;
                    ADET[1, 1] = b22;
                    ADET[1, 2] = b23;
                    ADET[1, 3] = b24;
                    ADET[2, 0] = b31;
                    ADET[2, 1] = b32;
                    ADET[2, 2] = b33;
                    ADET[2, 3] = b34;
                    ADET[3, 0] = a41;
                    ADET[3, 1] = a42;
                    ADET[3, 2] = a43;
                    ADET[3, 3] = a44;
                    break;
            }

            // NMath computes the determinant of the current ADET; any exception it raises is
            // passed on to the caller.
            try
            {
                ll_N = NMathFunctions.Determinant(ADET);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ll_N;
        }
        #endregion

        #region rf_TransFreq_correction        
        /// <summary>
        /// Corrects a string of measurements from a Tr-Freq based on the calibration passed.
        /// </summary>
        /// <param name="myModel">The calibration type used to correct the measurements.</param>
        private void rf_TransFreq_correction(MTEnum.CalType myModel)
        {
            // Default term indices 3 (tracking) and 5 (isolation); only Transmission_2 switches
            // them to 9 and EX12, every other model keeps the defaults.
            int e3 = 3;
            int x12 = 5;

            if (myModel == MTEnum.CalType.Transmission_2)
            {
                e3 = 9;
                x12 = EX12;
            }
            FloatComplex trueResponse;
            int imapVal;
            // IncludeIsolation decides whether an isolation term is subtracted before dividing by
            // tracking; the choice is made once for the whole sweep.
            if (IncludeIsolation)
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    // m_freqMap turns the measurement point index into the column used for every
                    // OCX term row, while Smnr and Smnc stay addressed by i.
                    imapVal = m_freqMap[i];
                    // subtract the isolation after the directivity correction
                    trueResponse = (Smnr[i] - OCX[x12][imapVal]) / OCX[e3][imapVal];

                    // Example: Smnr 0.5, isolation 0.1, tracking 2 gives (0.5 - 0.1) / 2 = 0.2.
                    Smnc[i] = trueResponse;
                }
            }
            else
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    imapVal = m_freqMap[i];
                    // correct for the directivity in the normal frame.
                    trueResponse = Smnr[i] / OCX[e3][imapVal];

                    Smnc[i] = trueResponse;
                }
            }
        }

        /// <summary>
        /// Corrects a measurement from a Tr-Freq based on the calibration passed.
        /// </summary>
        /// <param name="myModel">The calibration type used to correct the measurements.</param>
        /// <param name="index">The index for the measurement to be corrected.</param>
        private void rf_TransFreq_correction(MTEnum.CalType myModel, int index)
        {
            // Single-point form of the transmission correction, choosing term indices the same way
            // as the whole-sweep overload.
            int e3 = 3;
            int x12 = 5;

            if (myModel == MTEnum.CalType.Transmission_2)
            {
                e3 = 9;
                x12 = EX12;
            }
            FloatComplex trueResponse;
            // Here the mapped value addresses Smnr, Smnc and OCX alike, so index itself is used
            // only to look up m_freqMap.
            int imapVal = m_freqMap[index];
            if (IncludeIsolation)
            {
                // subtract the isolation after the directivity correction
                trueResponse = (Smnr[imapVal] - OCX[x12][imapVal]) / OCX[e3][imapVal];
            }
            else
            {
                // correct for the directivity in the normal frame.
                trueResponse = Smnr[imapVal] / OCX[e3][imapVal];
            }
            // Only this one mapped entry of Smnc changes.
            Smnc[imapVal] = trueResponse;
        }

        /// <summary>
        /// Corrects a string of measurements from a Tr-Freq based on the calibration passed.
        /// </summary>
        /// <param name="myModel">The calibration type used to correct the measurements.</param>
        private void rf_TransFreq_correction(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            // Block form: corrects npoints points from srtindex and maps each through get_imap
            // rather than m_freqMap.
            int e3 = 3;
            int x12 = 5;

            if (myModel == MTEnum.CalType.Transmission_2)
            {
                e3 = 9;
                x12 = EX12;
            }

            FloatComplex trueResponse;
            int imapVal;

            // endOfLoop is exclusive; npoints of zero runs no loop iterations, though the
            // isolation branch still reads the calibration settings first.
            int endOfLoop = srtindex + npoints;

            // With isolation, the tracking term is reduced by the isolation term rotated through
            // the phase of the port-2 transmission line length before it is used as the divisor.
            if (IncludeIsolation)
            {
                //Phase correction in the leakage terms.

                double transmissionPortLength = ((ICalModel)ChannelAccessPoint.TrCalibrator.ExistingCal.TransmissionPorts[MTEnum.TransmissionPort.Port2]).Length;
                ICommonRFCalParams rfParams = ChannelAccessPoint.TrCalibrator.ExistingCal;
                MTEnum.LineType lineType= ChannelAccessPoint.TrCalibrator.ExistingCal.LineType;
                // Line parameters for microstrip (five values) or waveguide (two values) are
                // handed over once, before the loop calls adjustMSFreq1 or adjustWGFreq1 for each
                // point.
                if (lineType == MTEnum.LineType.Microstrip)
                {
                    // New Improvement , Store this
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, rfParams.MicrostripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, rfParams.MicrostripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, rfParams.MicrostripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, rfParams.MicrostripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, rfParams.MicrostripParams.Impedance);
                }
                else if (lineType == MTEnum.LineType.Waveguide)
                {
                    // New Improvement , Store this
                    WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, rfParams.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, rfParams.WaveGuideParams.CutOffFrequency);
                }

                // Each pass handles one point i, with lineType and the port length fixed for the
                // whole block.
                for (int i = srtindex; i < endOfLoop; i++)
                {
                    // get_imap gives the OCX column for point i.
                    imapVal = get_imap(i);

                    FloatComplex S21Of2 = OCX[e3][imapVal];
                    // D starts as the point's frequency and is passed through the line-type
                    // adjuster only for microstrip or waveguide; any other line type uses Freq[i]
                    // as is.
                    double D = Freq[i];
                    if (lineType == MTEnum.LineType.Microstrip)
                    {
                        D = adjustMSFreq1(D);
                    }
                    else if (lineType == MTEnum.LineType.Waveguide)
                    {
                        D = adjustWGFreq1(D);
                    }
                    // Phase grows linearly with the adjusted frequency and the port-2 line length,
                    // scaled by TwoPidC.
                    double phase = TwoPidC * transmissionPortLength * D;
                    FloatComplex expo = new FloatComplex(0, phase);
                    // Exp of a purely imaginary value gives a unit-magnitude rotation, so only the
                    // phase of the isolation term changes.
                    expo = NMathFunctions.Exp(expo);
                    // Example with length 0: expo is 1, so tracking 2 and isolation 0.1 give a
                    // divisor of 1.9.
                    S21Of2 -= OCX[x12][imapVal] * expo;

                    // subtract the isolation after the directivity correction
                    trueResponse = (Smnr[i] - OCX[x12][imapVal]) / S21Of2;
                    // Continuing the example: Smnr 0.5 gives (0.5 - 0.1) / 1.9, about 0.2105.
                    Smnc[i] = trueResponse;
                }
            }
            else
            {
                // Without isolation the block form is a plain division by the tracking term, with
                // no line-type handling.
                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);

                    // correct for the directivity in the normal frame.
                    trueResponse = Smnr[i] / OCX[e3][imapVal];

                    Smnc[i] = trueResponse;
                }
            }
        }
        #endregion

        #region rf_MixerGain_correction
        /// <summary>
        /// Corrects a block of mixer gain points: divides each raw point by the tracking term for
        /// the mixer calibration, then by the normalized gain offset for that point.
        /// </summary>
        private void rf_MixerGain_correction(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            try
            {                
                // The tracking row comes from CalPort and the model, not from fixed indices as in
                // the other corrections.
                int e3 = GetAppropriateTransmissiveTrackingTermsForMixerCal(CalPort, myModel);
                FloatComplex trueResponse;
                int imapVal;
                int endOfLoop = srtindex + npoints;

                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);
                    // Example: Smnr 0.6 with tracking 2 gives 0.3 before the offset division.
                    trueResponse = Smnr[i] / OCX[e3][imapVal];

                    //Normalized Gain Offset Computation                    
                    FloatComplex MixerNormOffsetC = ChannelAccessPoint.TrCalibrator.GetMixerNormOffsetCoefficient(imapVal, i);
                    // Example: an offset coefficient of 1.5 turns 0.3 into 0.2; the coefficient is
                    // asked for with both the OCX column and the point index.
                    Smnc[i] = trueResponse / MixerNormOffsetC;
                }

                // Data is written out only with DJ_DEBUG set, when this block reaches NAppPoints
                // and the stop index is the last displayed point, so at most once per full sweep.
                if (DJ_DEBUG && endOfLoop == NAppPoints &&
                   ChannelAccessPoint.PostProcessingParam.StopIndex == (ChannelAccessPoint.PostProcessingParam.DisplayNumPoints - 1))
                {
                    var info = ChannelAccessPoint.TrCalibrator.ExistingCal.MixerCalSetup.PowerConfigurations;
                    // With no power configuration the write is skipped and Smnc keeps the
                    // corrected values.
                    if (info != null)
                    {            
                        WriteMixerGain("MixerGain", Smnr, OCX[e3], Smnc, ChannelAccessPoint.AxOverOneData.AxOver1Raw.DataBuffer, info.NormA1Data, info.IsRealTimeAdjustment);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends the method silently; points before the failing one keep their
                // new Smnc values and later ones keep their old ones.
                return;
            }
        }
        #endregion

        #region rf_MixerMatch_correction
        /// <summary>
        /// Corrects a block of mixer match points by multiplying the tracking-corrected value by
        /// the two source and load mismatch factors, then dividing by the normalized gain offset;
        /// S11c and S22c must already hold the corrected reflections for the same points.
        /// </summary>
        private void rf_MixerMatch_correction(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            int e3 = GetAppropriateTransmissiveTrackingTermsForMixerCal(CalPort, myModel);
            FloatComplex trueResponse;
            int imapVal;
            int endOfLoop = srtindex + npoints;
            FloatComplex MixerNormOffsetC;
            // Only MixerMatchWithNBAutoAdjust_Port1 uses match terms 4 and 1; every other model
            // falls to the EP1L and 7 pair.
            if (myModel == MTEnum.CalType.MixerMatchWithNBAutoAdjust_Port1)
            {
                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);

                    // Mismatch factor 1 - match x corrected reflection. Example: term 0.1 with
                    // S22c 0.3 gives 0.97.
                    FloatComplex S22R = new FloatComplex(1, 0) - OCX[4][imapVal] * S22c[i];
                    // Example: term 0.1 with S11c 0.2 gives 0.98.
                    FloatComplex S11R = new FloatComplex(1, 0) - OCX[1][imapVal] * S11c[i];

                    // correct for the directivity in the normal frame and return loss.
                    trueResponse = Smnr[i] / OCX[e3][imapVal] * S22R * S11R;

                    //Normalized Gain Offset Computation                    
                    MixerNormOffsetC = ChannelAccessPoint.TrCalibrator.GetMixerNormOffsetCoefficient(imapVal, i);
                    // Example: Smnr/tracking 0.5 times 0.97 times 0.98 is about 0.4753, and an
                    // offset of 1 leaves it unchanged.
                    Smnc[i] = trueResponse / MixerNormOffsetC;
                }             
            }
            else
            {
                // Same formula with the other term rows; the product order of the two factors does
                // not change the result.
                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);
                    FloatComplex S11R = new FloatComplex(1, 0) - OCX[EP1L][imapVal] * S11c[i];
                    FloatComplex S22R = new FloatComplex(1, 0) - OCX[7][imapVal] * S22c[i];

                    // correct for the directivity in the normal frame and return loss.
                    trueResponse = Smnr[i] / OCX[e3][imapVal] * S11R * S22R;

                    //Normalized Gain Offset Computation                    
                    MixerNormOffsetC = ChannelAccessPoint.TrCalibrator.GetMixerNormOffsetCoefficient(imapVal, i);
                    Smnc[i] = trueResponse / MixerNormOffsetC;
                }
            }

            // Debug output, gated the same way as in the gain correction, also dumps the S11c and
            // S22c buffers that fed the mismatch factors.
            if (DJ_DEBUG && endOfLoop == NAppPoints &&
                ChannelAccessPoint.PostProcessingParam.StopIndex == (ChannelAccessPoint.PostProcessingParam.DisplayNumPoints - 1))
            {
                try
                {
                    var info = ChannelAccessPoint.TrCalibrator.ExistingCal.MixerCalSetup.PowerConfigurations;
                    if ((info != null))
                    {         
                        WriteMixerGain("MixerMatch", Smnr, OCX[e3], Smnc, ChannelAccessPoint.AxOverOneData.AxOver1Raw.DataBuffer, info.NormA1Data, info.IsRealTimeAdjustment);
                    }
                    // These two writes run even when the power configuration is null.
                    writeBuffer("S11C", S11c);
                    writeBuffer("S22C", S22c);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        #endregion

        #region rf_1P2P_correction
        /// <summary>
        /// Whole-sweep correction of a reflection Snn together with a transmission Smn: the
        /// reflection is corrected with the one-port terms, and the transmission is divided by the
        /// same mismatch denominator.
        /// </summary>
        private void rf_1P2P_correction(MTEnum.CalType myModel)
        {
            int es1, ex1, el1;
            int ex3, ed3;
            // Defaults: directivity 0, tracking 2, match 1, isolation 5, transmission tracking 3;
            // only Reflection_Port1_5 selects 6, 8, 7, EX12 and 9.
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5
            ex3 = 5; ed3 = 3;
            if (myModel == MTEnum.CalType.Reflection_Port1_5)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
                ex3 = EX12; ed3 = 9;
            }

            FloatComplex ln_SnRaw, ln_Snn, ln_Nm, ln_S, myA;
            int imapVal;
            // The isolation choice is made once for all NAppPoints points.
            if (IncludeIsolation)
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    imapVal = m_freqMap[i];

                    ln_SnRaw = Snnr[i];
                    // Removes directivity and scales by tracking. Example: Snnr 0.3, directivity
                    // 0.1, tracking 1 gives 0.2.
                    ln_Snn = (ln_SnRaw - OCX[es1][imapVal]) / OCX[ex1][imapVal];

                    // Mismatch denominator; with match 0.5 the example gives 1 + 0.2 x 0.5 = 1.1.
                    ln_Nm = 1 + ln_Snn * OCX[el1][imapVal];

                    // Corrected reflection: 0.2 / 1.1, about 0.1818.
                    myA = ln_Snn / ln_Nm;

                    // Example: Smnr 0.5, isolation 0.1, transmission tracking 2 gives 0.2.
                    ln_S = (Smnr[i] - OCX[ex3][imapVal]) / OCX[ed3][imapVal];
                    // ln_Snn is reused to hold the corrected transmission, 0.2 / 1.1 in the
                    // example, so it no longer holds the reflection at this point.
                    ln_Snn = ln_S / ln_Nm;

                    Snnc[i] = myA;
                    Smnc[i] = ln_Snn;
                }
            }
            else
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    imapVal = m_freqMap[i];

                    ln_SnRaw = Snnr[i];
                    // compute Snn circle center shift, real and imag coef's (Ex, Es, Nm)
                    ln_Snn = (ln_SnRaw - OCX[es1][imapVal]) / OCX[ex1][imapVal];
                    // compute Snn circle center shift, real and imag coef's (Nm)
                    ln_Nm = 1 + ln_Snn * OCX[el1][imapVal];

                    myA = ln_Snn / ln_Nm;
                    // Without isolation the transmission is only divided by its tracking term
                    // before the shared denominator.
                    ln_Snn = Smnr[i] / OCX[ed3][imapVal];
                    ln_S = ln_Snn / ln_Nm;

                    Snnc[i] = myA;
                    Smnc[i] = ln_S;
                }
            }
        }

        /// <summary>
        /// Corrects a measurement from a 1-Port 2-Port correction based on the calibration passed.
        /// </summary>
        /// <param name="myModel">The calibration type used to correct the measurements.</param>
        /// <param name="index">The index of the measurement.</param>
        private void rf_1P2P_correction(MTEnum.CalType myModel, int index)
        {
            // Single-point form; reflection and transmission are both corrected at the one mapped
            // position.
            int es1, ex1, el1;
            int ex3, ed3;
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5
            ex3 = 5; ed3 = 3;
            if (myModel == MTEnum.CalType.Reflection_Port1_5)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
                ex3 = EX12; ed3 = 9;
            }
            FloatComplex ln_SnRaw, ln_Snn, ln_Nm, ln_S, myA;
            // The mapped value addresses Snnr, Smnr, Snnc, Smnc and OCX alike.
            int imapVal = m_freqMap[index];

            ln_SnRaw = Snnr[imapVal];
            ln_Snn = (ln_SnRaw - OCX[es1][imapVal]) / OCX[ex1][imapVal];

            ln_Nm = 1 + ln_Snn * OCX[el1][imapVal];

            myA = ln_Snn / ln_Nm;

            // The reflection part is the same in both cases; only the transmission numerator
            // differs.
            if (IncludeIsolation)
            {
                ln_S = (Smnr[imapVal] - OCX[ex3][imapVal]) / OCX[ed3][imapVal];
            }
            else
            {
                ln_S = Smnr[imapVal] / OCX[ed3][imapVal];
            }
            ln_Snn = ln_S / ln_Nm;

            // Both outputs go to the mapped position rather than to index.
            Snnc[imapVal] = myA;
            Smnc[imapVal] = ln_Snn;
        }

        /// <summary>
        /// Block form over npoints from srtindex; in the isolation case the transmission divisor is
        /// rotated the same way as in the block transmission correction.
        /// </summary>
        private void rf_1P2P_correction(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            int es1, ex1, el1;
            int ex3, ed3;
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5
            ex3 = 5; ed3 = 3;
            if (myModel == MTEnum.CalType.Reflection_Port1_5)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
                ex3 = EX12; ed3 = 9;
            }
            FloatComplex ln_SnRaw, ln_Snn, ln_Nm, ln_S, myA;
            int imapVal;

            // Exclusive end of the block; npoints of zero corrects nothing.
            int endOfLoop = srtindex + npoints;

            // The line parameters are handed over once before the loop, as in the block
            // transmission correction.
            if (IncludeIsolation)
            {
                //Phase correction in the leakage terms.

                double transmissionPortLength = ((ICalModel)ChannelAccessPoint.TrCalibrator.ExistingCal.TransmissionPorts[MTEnum.TransmissionPort.Port2]).Length;
                ICommonRFCalParams rfParams = ChannelAccessPoint.TrCalibrator.ExistingCal;
                MTEnum.LineType lineType = ChannelAccessPoint.TrCalibrator.ExistingCal.LineType;
                if (lineType == MTEnum.LineType.Microstrip)
                {
                    // New Improvement , Store this
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, rfParams.MicrostripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, rfParams.MicrostripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, rfParams.MicrostripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, rfParams.MicrostripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, rfParams.MicrostripParams.Impedance);
                }
                else if (lineType == MTEnum.LineType.Waveguide)
                {
                    // New Improvement , Store this
                    WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, rfParams.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, rfParams.WaveGuideParams.CutOffFrequency);
                }

                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);

                    // The transmission tracking term for this column, which is reduced by the
                    // rotated isolation term below.
                    FloatComplex transmissionOfCh2 = OCX[ed3][imapVal];
                    // Microstrip and waveguide frequencies are adjusted; other line types use
                    // Freq[i] unchanged.
                    double D = Freq[i];
                    if (lineType == MTEnum.LineType.Microstrip)
                    {
                        D = adjustMSFreq1(D);
                    }
                    else if (lineType == MTEnum.LineType.Waveguide)
                    {
                        D = adjustWGFreq1(D);
                    }

                    // Phase from TwoPidC, the port-2 line length and the adjusted frequency.
                    double phase = TwoPidC * transmissionPortLength * D;
                    FloatComplex expo = new FloatComplex(0, phase);
                    expo = NMathFunctions.Exp(expo);
                    // Example with zero phase: tracking 2 minus isolation 0.1 gives a divisor of
                    // 1.9.
                    transmissionOfCh2 -= OCX[ex3][imapVal] * expo;


                    ln_SnRaw = Snnr[i];
                    ln_Snn = (ln_SnRaw - OCX[es1][imapVal]) / OCX[ex1][imapVal];

                    ln_Nm = 1 + ln_Snn * OCX[el1][imapVal];

                    myA = ln_Snn / ln_Nm;

                    // The unrotated isolation term is still subtracted from the raw value; example
                    // (0.5 - 0.1) / 1.9, about 0.2105.
                    ln_S = (Smnr[i] - OCX[ex3][imapVal]) / transmissionOfCh2;

                    // Divided by the same denominator as the reflection, about 0.1914 with Nm 1.1.
                    ln_Snn = ln_S / ln_Nm;

                    Snnc[i] = myA;
                    Smnc[i] = ln_Snn;
                }
            }
            else
            {
                // Without isolation there is no line-type work, only the two divisions per point.
                for (int i = srtindex; i < endOfLoop; i++)
                {
                    imapVal = get_imap(i);

                    ln_SnRaw = Snnr[i];
                    // compute Snn circle center shift, real and imag coef's (Ex, Es, Nm)
                    ln_Snn = (ln_SnRaw - OCX[es1][imapVal]) / OCX[ex1][imapVal];
                    // compute Snn circle center shift, real and imag coef's (Nm)
                    ln_Nm = 1 + ln_Snn * OCX[el1][imapVal];

                    myA = ln_Snn / ln_Nm;
                    ln_Snn = Smnr[i] / OCX[ed3][imapVal];
                    ln_S = ln_Snn / ln_Nm;

                    Snnc[i] = myA;
                    Smnc[i] = ln_S;
                }
            }
        }
        #endregion

        #region rf_1P_correction
        /// <summary>
        /// Full one-port correction of Snnr over the whole sweep, with the port selecting
        /// directivity, tracking and match rows.
        /// </summary>
        private void rf_1P_correction(int port)
        {
            // Any port other than 2, 3 or 4 keeps rows 0, 2 and 1.
            int es1, ex1, el1;
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5

            if (port == 2)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
            }
            else if (port == 3)
            {
                // Port 3 uses ED3 and EP3S with tracking row 17; port 4 uses ED4, ET44 and EP4S.
                es1 = ED3; ex1 = 17; el1 = EP3S;
            }
            else if (port == 4)
            {
                es1 = ED4; ex1 = ET44; el1 = EP4S;
            }

            FloatComplex ln_Snn, myA;
            int imapVal = 0;

            for (int i = 0; i < NAppPoints; i++)
            {
                imapVal = m_freqMap[i];
                // Raw reflection minus directivity.
                ln_Snn = Snnr[i] - OCX[es1][imapVal];

                // Same result as the normalize-then-divide form of the
                // reflection-plus-transmission correction, written with one division. Example:
                // Snnr 0.3, directivity 0.1, tracking 1, match 0.5 gives 0.2 / 1.1, about 0.1818.
                myA = ln_Snn / (OCX[ex1][imapVal] + OCX[el1][imapVal] * ln_Snn);

                Snnc[i] = myA;
            }
        }

        /// <summary>
        /// Single-point one-port correction, choosing term rows by port exactly as the whole-sweep
        /// form does.
        /// </summary>
        private void rf_1P_correction(int port, int index)
        {
            int es1, ex1, el1;
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5

            if (port == 2)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
            }
            else if (port == 3)
            {
                es1 = ED3; ex1 = 17; el1 = EP3S;
            }
            else if (port == 4)
            {
                es1 = ED4; ex1 = ET44; el1 = EP4S;
            }

            FloatComplex ln_Snn, myA;
            // The mapped value addresses Snnr, Snnc and OCX.
            int imapVal = m_freqMap[index];

            ln_Snn = Snnr[imapVal] - OCX[es1][imapVal];

            myA = ln_Snn / (OCX[ex1][imapVal] + OCX[el1][imapVal] * ln_Snn);

            // Only the mapped entry of Snnc changes.
            Snnc[imapVal] = myA;
        }

        /// <summary>
        /// Corrects a group of measurements from an Rho-Freq calibration
        /// </summary>
        /// <param name="port">The port number for the response.</param>
        /// <param name="srtindex">The index where to begin correcting measurements.</param>
        /// <param name="npoints">The number of points to correct from the start index.</param>
        private void rf_1P_correction(int port, int srtindex, int npoints)
        {
            // Term rows are picked by port the same way as in the other one-port forms.
            int es1, ex1, el1;
            es1 = 0; ex1 = 2; el1 = 1; // Normally for Type 5

            if (port == 2)
            {
                es1 = 6; ex1 = 8; el1 = 7; // type 3
            }
            else if (port == 3)
            {
                es1 = ED3; ex1 = 17; el1 = EP3S;
            }
            else if (port == 4)
            {
                es1 = ED4; ex1 = ET44; el1 = EP4S;
            }

            FloatComplex ln_Snn, myA;
            int imapVal = 0;
            // Exclusive end; the block must lie within Snnr, Snnc and the range get_imap accepts.
            int endOfLoop = srtindex + npoints;
            for (int i = srtindex; i < endOfLoop; i++)
            {
                // Columns come from get_imap here, while the raw and corrected arrays use i.
                imapVal = get_imap(i);

                ln_Snn = Snnr[i] - OCX[es1][imapVal];

                // Same one-division formula as the whole-sweep form.
                myA = ln_Snn / (OCX[ex1][imapVal] + OCX[el1][imapVal] * ln_Snn);
                Snnc[i] = myA;
            }
        }

        #endregion

        #region rf_1P_ResponseCorrection
        /// <summary>
        /// Applies the reponse calibration to all the data.
        /// </summary>
        /// <param name="port">The port of the calibration.</param>
        private void rf_1P_ResponseCorrection(int port)
        {
            // Response-only correction: directivity subtraction and tracking division, with no
            // match term.
            int ErE, Ex;
            Ex = 2; ErE = 0; // Normally for Type 5

            // Any port other than 2, 3 or 4 keeps rows 0 and 2.
            if (port == 2)
            {
                Ex = 8; ErE = 6; // type 3
            }
            else if (port == 3)
            {
                ErE = ED3; Ex = 17;
            }
            else if (port == 4)
            {
                ErE = ED4; Ex = ET44;
            }
            int imapVal = 0;
            for (int i = 0; i < NAppPoints; i++)
            {
                imapVal = m_freqMap[i];
                // Equals the full one-port formula with match 0. Example: Snnr 0.3, directivity
                // 0.1, tracking 2 gives 0.1.
                Snnc[i] = (Snnr[i] - OCX[ErE][imapVal]) / OCX[Ex][imapVal];
            }
        }

        /// <summary>
        /// Applies the reponse calibration to the selected data.
        /// </summary>
        /// <param name="port">The port of the calibration.</param>
        /// <param name="index">Index where to apply the correction.</param>
        private void rf_1P_ResponseCorrection(int port, int index)
        {
            // Single-point response correction with the same port-to-row choice.
            int ErE, Ex;
            Ex = 2; ErE = 0; // Normally for Type 5

            if (port == 2)
            {
                Ex = 8; ErE = 6; // type 3
            }
            else if (port == 3)
            {
                ErE = ED3; Ex = 17;
            }
            else if (port == 4)
            {
                ErE = ED4; Ex = ET44;
            }
            // The mapped value is used only for OCX; Snnr and Snnc are addressed by index itself.
            int imapVal = m_freqMap[index];

            Snnc[index] = (Snnr[index] - OCX[ErE][imapVal]) / OCX[Ex][imapVal];
        }

        /// <summary>
        /// Applies the reponse calibration to the selected data.
        /// </summary>
        /// <param name="port">The port of the calibration.</param>
        /// <param name="srtindex">Starting index where to apply the correction.</param>
        /// <param name="npoints">Number of points to modify.</param>
        private void rf_1P_ResponseCorrection(int port, int srtindex, int npoints)
        {
            // Block response correction over npoints starting at srtindex.
            int ErE, Ex;
            Ex = 2; ErE = 0; // Normally for Type 5

            if (port == 2)
            {
                Ex = 8; ErE = 6; // type 3
            }
            else if (port == 3)
            {
                ErE = ED3; Ex = 17;
            }
            else if (port == 4)
            {
                ErE = ED4; Ex = ET44;
            }
            int imapVal = 0;

            // Exclusive end of the block.
            int endOfLoop = srtindex + npoints;

            for (int i = srtindex; i < endOfLoop; i++)
            {
                imapVal = get_imap(i);
                // Same response formula applied per point, with the OCX column taken from
                // get_imap.
                Snnc[i] = (Snnr[i] - OCX[ErE][imapVal]) / OCX[Ex][imapVal];
            }
        }

        #endregion

    }
}
