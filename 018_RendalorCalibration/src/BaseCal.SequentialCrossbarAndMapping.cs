/*
 * Builds a full 4-port S-parameter set from a single measured ratio trace, then writes it into the
 * target S4P data with the port numbering chosen by a transmission path.
 * SequentialExtractionCrossbar phase-rotates each measured point by the defect location, derives
 * an impedance ra from it, and fills sixteen per-parameter lists from closed-form expressions in
 * ra and the reference impedance. MapSequentialExtraction picks one of six port relabelings (the
 * Dominant12 to Dominant34 tables) to decide which computed list feeds each target parameter, and
 * setFCData applies it. PerformMapToOutputForSequentialMixedMode uses the same relabeling between
 * any two parameter dictionaries. PrintMatrix2By2 writes out 2x2 matrix elements as separate
 * traces when DJ_DEBUG is set.
 */
using System.Collections.Generic;
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// This is used for correcting defects in 4-port Thru fixtures.
        /// </summary>
        private void SequentialExtractionCrossbar(IS4PData s4pData, IRatioData measured_data, MTEnum.TransmissionPort dPath, double defectLocation)
        {
            // The point count drives both the loop and the list capacities; freqlist and the
            // measured buffer must each hold at least numPts entries, indexed point for point.
            int numPts = s4pData.NumPoints;
            List<double> freqlist = s4pData.FreqList;

            // Defect (cable L) calc
            double bb = defectLocation;
            // Purely imaginary j*2*pi*bb; multiplied by each frequency and exponentiated it gives
            // exp(j*2*pi*f*bb), which has magnitude 1 for a real bb, so it rotates the phase of
            // the measured value without scaling it.
            var exponent = new DoubleComplex(0, 2 * Math.PI * bb);
            // The reference impedance is narrowed to float because every per-point expression
            // below works in FloatComplex.
            float z0 = (float)RefImpedance;

            List<FloatComplex> measureData = measured_data.DataBuffer;

            // ra is the impedance derived from the rotated measurement, rb the rotated
            // measurement, ra1b1 an intermediate impedance, and ra1b2 is reused in turn for each
            // of the three output values of a point.
            FloatComplex ra, rb, ra1b1, ra1b2;

            DoubleComplex bbAddResult;
            FloatComplex bbAdd;

             // One list per enum member, so a lookup of any SparamSXPEnum key cannot fail; only
             // the sixteen keys written in the loop below receive points.
             IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> Data = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
             foreach (MTEnum.SparamSXPEnum sparam in Enum.GetValues(typeof(MTEnum.SparamSXPEnum)))
             {
                 Data.Add(sparam, new List<FloatComplex>(numPts));
             }

            // Each pass appends exactly one value to each of the sixteen lists, so all of them end
            // with numPts entries in frequency order.
            for (var loopi = 0; loopi < numPts; loopi++)
            {
                // This will be same for all: freqlist[loopi] * 2 * PI * bb
                bbAddResult = NMathFunctions.Exp(freqlist[loopi] * exponent);
                // The double-precision phase factor is narrowed to float so it can multiply the
                // FloatComplex measurement.
                bbAdd = new FloatComplex(bbAddResult.Real, bbAddResult.Imag);
                rb = measureData[loopi] * bbAdd;
                // ra = -z0*(1+rb)/rb needs a nonzero rb. It also gives ra + z0 = -z0/rb, which
                // keeps the transmission denominators below nonzero for any finite rb. Example: rb
                // = -1 gives ra = 0.
                ra = -z0 * (1 + rb) / rb;

                // ra1b1 = z0*(2ra+z0)/(2ra+3z0), reduced to a reflection in the next line. With ra
                // = 0 and z0 = 50 this is 50/3, about 16.67, and the reflection is
                // (16.67-50)/(16.67+50) = -0.5.
                ra1b1 = z0 * (2 * ra + z0) / (2 * ra + 3 * z0);
                ra1b2 = (ra1b1 - z0) / (ra1b1 + z0);
                // The four diagonal terms share one value, so the model is the same seen from
                // every port.
                Data[MTEnum.SparamSXPEnum.S11].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S22].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S33].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S44].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                
                // Since 2(ra+z0) = -2z0/rb, this equals 1 + rb/2; with rb = -1 it gives 0.5. It is
                // used for the 1-3 and 2-4 pairs in both directions.
                ra1b2 = (2 * ra + z0) / (2 * (ra + z0));
                Data[MTEnum.SparamSXPEnum.S31].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S13].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S42].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S24].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));

                // This equals -rb/2 (0.5 for rb = -1) and fills the other eight off-diagonal
                // terms: the 1-4, 1-2, 2-3 and 3-4 pairs in both directions.
                ra1b2 = z0 * 1 / (2 * (ra + z0));
                Data[MTEnum.SparamSXPEnum.S41].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S14].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S21].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S12].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S23].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S32].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S34].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));
                Data[MTEnum.SparamSXPEnum.S43].Add(new FloatComplex(ra1b2.Real, ra1b2.Imag));

            }
             // Each target parameter gets the computed list that the dPath relabeling assigns to
             // it. The lookup returns the list stored in Data rather than a copy, and setFCData
             // receives it along with the target's own list.
             foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> kvp in s4pData.SparamData)
             {
                              setFCData(kvp.Value, MapSequentialExtraction(dPath, Data, kvp.Key));
             }

        }

        /// <summary>
        /// For every key already present in outData, hands setFCData that list and the inData list
        /// chosen by the path relabeling. inData must hold every key the relabeling can produce, or
        /// the lookup fails.
        /// </summary>
        private void PerformMapToOutputForSequentialMixedMode(MTEnum.TransmissionPort path, IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> inData, IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> outData)
        {
            foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> kvp in outData)
            {
                setFCData(kvp.Value, MapSequentialExtraction(path, inData, kvp.Key));
            }
        }

        /// <summary>
        /// Identity relabeling: every parameter maps to itself, so the Port12 path keeps the
        /// computed numbering unchanged. A value outside the sixteen cases falls back to S11.
        /// </summary>
        private MTEnum.SparamSXPEnum MapSequentialExtractionDominant12(MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S11 ; break;
                case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S12; break;
                case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S21; break;
                case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S22; break;
                case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S13; break;
                case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S14; break;
                case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S23; break;
                case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S24; break;
                case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S31; break;
                case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S32; break;
                case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S33; break;
                case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S34; break;
                case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S41; break;
                case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S42; break;
                case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S43; break;
                case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S44; break;

            }
            return s11;
        }

        /// <summary>
        /// Swaps port indices 2 and 3 in both positions, e.g. S12 to S13, S24 to S34, S22 to S33;
        /// ports 1 and 4 stay fixed, so S11, S14, S41 and S44 map to themselves. Any other value
        /// falls back to S11.
        /// </summary>
        private MTEnum.SparamSXPEnum MapSequentialExtractionDominant13(MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S11; break;
                case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S13; break;
                case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S31; break;
                case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S33; break;
                case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S12; break;
                case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S14; break;
                case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S32; break;
                case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S34; break;
                case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S21; break;
                case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S23; break;
                case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S22; break;
                case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S24; break;
                case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S41; break;
                case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S43; break;
                case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S42; break;
                case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S44; break;
                
            }
            return s11;
        }


         /// <summary>
         /// Renumbers ports 2 to 3, 3 to 4 and 4 to 2 in both positions while port 1 stays fixed.
         /// Example: S23 becomes S34, S44 becomes S22, S41 becomes S21. Any other value falls back
         /// to S11.
         /// </summary>
         private MTEnum.SparamSXPEnum MapSequentialExtractionDominant14(MTEnum.SparamSXPEnum sparamSXPEnum)
         {
             MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
             switch (sparamSXPEnum)
             {
                 case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S11; break;
                 case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S13; break;
                 case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S31; break;
                 case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S33; break;
                 case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S14; break;
                 case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S12; break;
                 case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S34; break;
                 case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S32; break;
                 case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S41; break;
                 case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S43; break;
                 case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S44; break;
                 case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S42; break;
                 case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S21; break;
                 case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S23; break;
                 case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S24; break;
                 case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S22; break;

             }
             return s11;
         }


        /// <summary>
        /// Renumbers ports 1 to 3, 3 to 2 and 2 to 1 in both positions while port 4 stays fixed.
        /// Example: S12 becomes S31, S14 becomes S34, S33 becomes S22. Any other value falls back
        /// to S11.
        /// </summary>
        private MTEnum.SparamSXPEnum MapSequentialExtractionDominant23(MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
            switch (sparamSXPEnum)
            {

                case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S33; break;
                case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S31; break;
                case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S13; break;
                case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S11; break;
                case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S32; break;
                case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S34; break;
                case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S12; break;
                case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S14; break;
                case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S23; break;
                case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S21; break;
                case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S22; break;
                case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S24; break;
                case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S43; break;
                case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S41; break;
                case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S42; break;
                case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S44; break;

            }
            return s11;
        }
        
        /// <summary>
        /// Renumbers ports 1 to 3, 3 to 4, 4 to 2 and 2 to 1 in both positions. Example: S13
        /// becomes S34, S41 becomes S23, S44 becomes S22. Any other value falls back to S11.
        /// </summary>
        private MTEnum.SparamSXPEnum MapSequentialExtractionDominant24(MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
            switch (sparamSXPEnum)
            {

                 case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S33; break;
                case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S31; break;
                case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S13; break;
                case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S11; break;
                case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S34; break;
                case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S32; break;
                case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S14; break;
                case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S12; break;
                case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S43; break;
                case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S41; break;
                case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S44; break;
                case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S42; break;
                case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S23; break;
                case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S21; break;
                case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S24; break;
                case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S22; break;

            }
            return s11;
        }

         /// <summary>
         /// Swaps ports 1 with 3 and 2 with 4 in both positions. Example: S12 becomes S34, S23
         /// becomes S41, S33 becomes S11. Any other value falls back to S11.
         /// </summary>
         private MTEnum.SparamSXPEnum MapSequentialExtractionDominant34(MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            MTEnum.SparamSXPEnum s11 = MTEnum.SparamSXPEnum.S11;
            switch (sparamSXPEnum)
            {

                 case MTEnum.SparamSXPEnum.S11: s11 = MTEnum.SparamSXPEnum.S33; break;
                case MTEnum.SparamSXPEnum.S12: s11 = MTEnum.SparamSXPEnum.S34; break;
                case MTEnum.SparamSXPEnum.S21: s11 = MTEnum.SparamSXPEnum.S43; break;
                case MTEnum.SparamSXPEnum.S22: s11 = MTEnum.SparamSXPEnum.S44; break;
                case MTEnum.SparamSXPEnum.S13: s11 = MTEnum.SparamSXPEnum.S31; break;
                case MTEnum.SparamSXPEnum.S14: s11 = MTEnum.SparamSXPEnum.S32; break;
                case MTEnum.SparamSXPEnum.S23: s11 = MTEnum.SparamSXPEnum.S41; break;
                case MTEnum.SparamSXPEnum.S24: s11 = MTEnum.SparamSXPEnum.S42; break;
                case MTEnum.SparamSXPEnum.S31: s11 = MTEnum.SparamSXPEnum.S13; break;
                case MTEnum.SparamSXPEnum.S32: s11 = MTEnum.SparamSXPEnum.S14; break;
                case MTEnum.SparamSXPEnum.S33: s11 = MTEnum.SparamSXPEnum.S11; break;
                case MTEnum.SparamSXPEnum.S34: s11 = MTEnum.SparamSXPEnum.S12; break;
                case MTEnum.SparamSXPEnum.S41: s11 = MTEnum.SparamSXPEnum.S23; break;
                case MTEnum.SparamSXPEnum.S42: s11 = MTEnum.SparamSXPEnum.S24; break;
                case MTEnum.SparamSXPEnum.S43: s11 = MTEnum.SparamSXPEnum.S21; break;
                case MTEnum.SparamSXPEnum.S44: s11 = MTEnum.SparamSXPEnum.S22; break;

            }
            return s11;
        }


        /// <summary>
        /// Each of the six relabelings produces all sixteen keys, each once, so distinct target
        /// parameters always draw distinct source lists. The list returned is the stored instance,
        /// so changing it changes the dictionary's entry.
        /// </summary>
        private List<FloatComplex> MapSequentialExtraction(
            MTEnum.TransmissionPort PortA, IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> myS4P_out,
            MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            // Stays null when PortA is none of the six listed paths, and the caller receives null.
            List<FloatComplex> retVal = null;
            
            // Picks which port relabeling translates the requested parameter into the key to read
            // from myS4P_out.
            switch (PortA)
            {
                case MTEnum.TransmissionPort.Port12:
                    retVal = myS4P_out[MapSequentialExtractionDominant12(sparamSXPEnum)];
                    break;
                case MTEnum.TransmissionPort.Port13:
                    retVal = myS4P_out[MapSequentialExtractionDominant13(sparamSXPEnum)];
                    break;
                case MTEnum.TransmissionPort.Port14:
                    retVal = myS4P_out[MapSequentialExtractionDominant14(sparamSXPEnum)];
                    break;
                case MTEnum.TransmissionPort.Port23:
                    retVal = myS4P_out[MapSequentialExtractionDominant23(sparamSXPEnum)];
                    break;
                case MTEnum.TransmissionPort.Port24:
                    retVal = myS4P_out[MapSequentialExtractionDominant24(sparamSXPEnum)];
                    break;
                case MTEnum.TransmissionPort.Port34:
                    retVal = myS4P_out[MapSequentialExtractionDominant34(sparamSXPEnum)];
                     break;
            }
            return retVal;
        }

        /// <summary>
        /// Splits a per-point list of 2x2 matrices into four element traces, [0,0], [0,1], [1,0]
        /// and [1,1], and writes each under name plus a Row/Col suffix. BBAfterEigSqrt must hold at
        /// least NumPts matrices, each at least 2x2.
        /// </summary>
        protected void PrintMatrix2By2(string name, int NumPts, List<DoubleComplexMatrix> BBAfterEigSqrt)
        {

            // Nothing is built or written unless the DJ_DEBUG flag is set, so this costs nothing
            // in normal runs.
            if (DJ_DEBUG)
            {
                List<DoubleComplex> Row1Col1 = new List<DoubleComplex>(NumPts);
                List<DoubleComplex> Row1Col2 = new List<DoubleComplex>(NumPts);
                List<DoubleComplex> Row2Col1 = new List<DoubleComplex>(NumPts);
                List<DoubleComplex> Row2Col2 = new List<DoubleComplex>(NumPts);

                // Keeps point order, so index loopi in each trace matches matrix loopi.
                for (var loopi = 0; loopi < NumPts; loopi++)
                {
                    Row1Col1.Add(BBAfterEigSqrt[loopi][0, 0]);
                    Row1Col2.Add(BBAfterEigSqrt[loopi][0, 1]);
                    Row2Col1.Add(BBAfterEigSqrt[loopi][1, 0]);
                    Row2Col2.Add(BBAfterEigSqrt[loopi][1, 1]);
                }

                // The four traces are written one after another, each under its own suffixed name.
                writeBuffer(name + "Row1Col1", Row1Col1);
                writeBuffer(name + "Row1Col2", Row1Col2);
                writeBuffer(name + "Row2Col1", Row2Col1);
                writeBuffer(name + "Row2Col2", Row2Col2);
            }
        }



    }
}
