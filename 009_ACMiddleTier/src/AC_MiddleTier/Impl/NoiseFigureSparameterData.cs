/*
 * Turns a list of complex S-parameter values into linear splines of magnitude and unwrapped phase
 * against a frequency vector, for interpolation at other frequencies. The constructors store the
 * values, the point count and the frequencies. CalculateSParamData must run before the spline
 * properties return anything but null, unless a caller assigns them.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;
using System.Linq;

namespace AC_MiddleTier.Impl
{
    class NoiseFigureSParameterData
    {
        private int numPoints;
        private readonly List<DoubleComplex> sParam;
        private LinearSpline sParamMagnitudeLinearSpline;
        
        private LinearSpline sParamPhaseLinearSpline;
      
        
        private readonly DoubleVector userFrequencyVector;

        #region Constructor

        public NoiseFigureSParameterData(List<DoubleComplex> sParameter, int nPoints, DoubleVector freqVector)
        {
            sParam = sParameter;
            numPoints = nPoints;
            userFrequencyVector = freqVector;

        }

        
        public NoiseFigureSParameterData(List<FloatComplex> sParameter, int nPoints, DoubleVector freqVector)
        {
            numPoints = nPoints;
            // Single-precision values are converted to double by the helper for the given point
            // count.
            sParam = NoiseFigureHelperClass.ConvertSParameterToDouble(sParameter, numPoints);
            userFrequencyVector = freqVector;
        }

        #endregion

        public void CalculateSParamData()
        {
            double real, imag;
            double[] sParamMagData = new double[numPoints];
            double[] sParamPhaseData = new double[numPoints];
            // Reads the first numPoints values, so the list must hold at least that many; for
            // example, 3 + 4i gives magnitude 5 and phase Atan2(4, 3), about 0.927 rad.
            for (int i = 0; i < numPoints; ++i)
            {
                real = sParam[i].Real;
                imag = sParam[i].Imag;

                sParamMagData[i] = NMathFunctions.Sqrt((real * real) + (imag * imag));
                sParamPhaseData[i] = NMathFunctions.Atan2(imag, real);
            }

            List<double> tempSParamPhaseList = sParamPhaseData.ToList<double>();
            // Atan2 returns radians between −π and π, so the phase jumps by about 2π where it
            // crosses ±π; unwrapping first keeps the phase spline from interpolating across that
            // jump.
            double[] unwrappedPhase = HelperFunctions.UnWrapPhase(tempSParamPhaseList).ToArray();

            DoubleVector tmag = new DoubleVector(sParamMagData);

            DoubleVector tphase = new DoubleVector(unwrappedPhase);


            // Frequencies and values are paired point by point, so the frequency vector is
            // expected to hold numPoints entries.
            sParamMagnitudeLinearSpline = new LinearSpline(userFrequencyVector, tmag);
            sParamPhaseLinearSpline = new LinearSpline(userFrequencyVector, tphase);

        }

        public LinearSpline MagnitudeLinearSpline
        {
            get { return sParamMagnitudeLinearSpline; }
            set { sParamMagnitudeLinearSpline = value; }
        }

        public LinearSpline PhaseLinearSpline
        {
            get { return sParamPhaseLinearSpline; }
            set { sParamPhaseLinearSpline = value; }
        }
        
    }
}
