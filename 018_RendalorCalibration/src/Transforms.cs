using System;
using System.Linq;
using CenterSpace.NMath.Core;
using System.Runtime.ExceptionServices;

namespace Rendalor.Calibration
{
    public class Transforms
    {
        /// <summary>
        /// _reverseBits[lvl][i] is i with its low lvl bits reversed. For lvl 3, 1 (001) maps to 4
        /// (100).
        /// </summary>
        internal static int[][] _reverseBits = null;
        /// <summary>
        /// A value of -1 means no tables are built, so any positive length triggers a build.
        /// </summary>
        internal static int _lookupTabletLength = -1;
        internal static double[,][] _uRLookup = null;
        internal static double[,][] _uILookup = null;

        /// <summary>
        /// A helper method for the ReverseBits function, which uses a lookup table
        /// </summary>
        /// <param name="bits"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        internal static int _ReverseBits(int bits, int n)
        {
            // Only the lowest n bits are read and the rest are dropped. For example, bits = 6
            // (110) with n = 3 gives 3 (011).
            int rev = 0;
            for (int i = 0; i < n; i++)
            {
                rev <<= 1;
                rev |= bits & 1;
                bits >>= 1;
            }
            return rev;
        }

        /// <summary>
        /// A helper method for the ReverseBits function, which uses a lookup table
        /// </summary>
        /// <param name="levels"></param>
        internal static void InitializeReverseBits(int levels)
        {
            _reverseBits = new int[levels + 1][];
            for (int lvl = 0; lvl < levels + 1; lvl++)
            {
                // Level lvl holds 2^lvl entries. Level 0 holds a single 0.
                int N = (int)Math.Pow(2, lvl);
                _reverseBits[lvl] = new int[N];
                for (int i = 0; i < N; i++)
                {
                    _reverseBits[lvl][i] = _ReverseBits(i, lvl);
                }
            }
        }

        /// <summary>
        /// For time-efficiency and proper functioning of the FFT algorithm, the lookup tables must be at least the
        /// length of the dataset. If the length of the dataset increases, this function is called to create 
        /// new lookup tables of appropriate length.
        /// </summary>
        /// <param name="length"></param>
        public static void SyncLookupTableLength(int length)
        {
            // Tables only grow. A request no longer than the cached length rebuilds nothing.
            if (length > _lookupTabletLength)
            {
                // For a length of 1000 this gives 10 levels, which covers transforms of up to 1024
                // points. A stage's table depends only on the stage number, so a later call with a
                // shorter length can reuse larger tables.
                int levels = (int)Math.Ceiling(Math.Log(length, 2));
                InitializeReverseBits(levels);
                InitializeComplexRotations(levels);
                _lookupTabletLength = length;
            }
        }

        /// <summary>
        /// Returns the _lookupTableLength (for use in the Modulation calibrations page).
        /// </summary>
        /// <returns></returns>
        public static int GetLookupTableLength()
        {
            return _lookupTabletLength;
        }

        /// <summary>
        /// Sets the uR and uI lookup tables to null, and sets _lookupTableLength to -1.
        /// This is used by external calls (Modulation Calibrations page) to reset parameters after a call
        /// to czt and back_czt. 
        /// </summary>
        public static void ClearLookupTables()
        {
            _uRLookup = null;
            _uILookup = null;
            // Resetting the length to -1 makes the next FFT call rebuild every table, including
            // _reverseBits.
            _lookupTabletLength = -1;
        }


        /// <summary>
        /// This method initialized the lookup tables for the FFT and IFFT
        /// down to a certain level of partitioning
        /// </summary>
        /// <param name="levels"></param>
        protected static void InitializeComplexRotations(int levels)
        {
            int nBits = levels;

            // Initialize the lookup tables
            _uRLookup = new double[levels + 1, 2][];
            _uILookup = new double[levels + 1, 2][];

            // Calculate the complex rotations in packed arrays
            // for each level of decomposition and store them 
            // in the lookup tables.

            // Here there are real and imaginary parts per level of 
            // decomposition (i.e. per stage of the FFT) for sign = 1
            // and sign = -1. This is why the second column 
            // in the lookup table arrays is 2 wide (to accomodate 
            // the two possible directions - i.e., sign).
            int m = 1;
            // nBits stages are built, one per FFT stage for a transform of 2^nBits points.
            for (int stage = 1; stage <= nBits; stage++)
            {
                int _m = m;
                m <<= 1;
                double uR = 1;
                double uI = 0;
                // Stage s has _m = 2^(s-1) rotations, at angles pi*j/_m. For stage 3, _m = 4 and
                // the entries are e^(j*pi*0/4) through e^(j*pi*3/4), i.e. (1,0), (0.707,0.707),
                // (0,1), (-0.707,0.707).
                double theta = Math.PI / _m * 1;
                double wR = Math.Cos(theta);
                double wI = Math.Sin(theta);

                _uRLookup[stage, 0] = new double[_m];
                _uILookup[stage, 0] = new double[_m];

                for (int j = 0; j < _m; j++)
                {
                    _uRLookup[stage, 0][j] = uR;
                    _uILookup[stage, 0][j] = uI;

                    // Complex multiplication WU where W = e^j*theta and U
                    // represents the real and imaginary parts
                    double uRnext = uR * wI + uI * wR;
                    // Both parts are computed from the old uR and uI, so the imaginary part is
                    // saved in uRnext before uR is overwritten. Despite its name, uRnext holds the
                    // imaginary part of U*W.
                    uR = uR * wR - uI * wI;
                    uI = uRnext;
                }

                // Now do the same thing for sign = -1
                // Here all you have to do is switch the 
                // sign on the sin term
                double uRbar = 1;
                double uIbar = 0;
                double thetaBar = Math.PI / _m * (-1);
                double wRbar = Math.Cos(thetaBar);
                double wIbar = Math.Sin(thetaBar);

                _uRLookup[stage, 1] = new double[_m];
                _uILookup[stage, 1] = new double[_m];

                for (int j = 0; j < _m; j++)
                {
                    _uRLookup[stage, 1][j] = uRbar;
                    _uILookup[stage, 1][j] = uIbar;

                    // Complex multiplication WU where W = e^j*theta and U
                    // represents the real and imaginary parts
                    double uRnext = uRbar * wIbar + uIbar * wRbar;
                    uRbar = uRbar * wRbar - uIbar * wIbar;
                    uIbar = uRnext;
                }
            }
        }

        /// <summary>
        /// Performs the chirp z decomposition on the a set of input data. It transforms the input data
        /// from the time domain to the frequency domain. The length of the input data is M. The samples
        /// are of interval W and begin at A
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="dataOut"></param>
        /// <param name="m"></param>
        /// <param name="w"></param>
        /// <param name="a"></param>
        [HandleProcessCorruptedStateExceptions]
        public static void czt5_1(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int m,
            DoubleComplex w,
            DoubleComplex a)
        {
            DoubleComplexVector b = (DoubleComplexVector)dataIn.Clone();
            // Input and output lengths are equal here, so dataOut must hold at least m elements
            // and dataIn must supply at least m.
            int k = m;

            int stageCount = FourierUtils.Log2(m + k - 1);
            int fmn = FourierUtils.Pow2(stageCount);

            // These are the lags -(k-1) through m-1, so index k-1 is lag 0. For m = 4 the lags are
            // -3..3, seven values, and the transform length is 8.
            DoubleVector nm = new DoubleVector(k - 1 + m, -k + 1, 1.0);
            DoubleVector kn = new DoubleVector(m, 0.0, 1.0);

            // The exponent n²/2 is a half-integer for odd n, so w is raised to non-integer powers.
            // The same wn2 values feed the chirp, the premultiply and the postmultiply.
            DoubleVector nk2 = (nm * nm) / 2.0;

            DoubleComplexVector wn2 = new DoubleComplexVector(k - 1 + m);
            DoubleComplexVector an = new DoubleComplexVector(m);
            DoubleComplexVector hn = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector hnFFT = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector zn = new DoubleComplexVector(fmn);


            // The HandleProcessCorruptedStateExceptions attribute lets this catch also receive
            // corrupted-state exceptions, such as access violations, which .NET 4 otherwise keeps
            // from managed catch blocks.
            try
            {
                #region hn[n] = wn2[n]
                for (int n = 0; n < (k - 1 + m); n++)
                {
                    wn2[n] = NMathFunctions.Pow(w, nk2[n]);
                    // The chirp w^(-n²/2) covers all 2m-1 lags. The rest of the buffer stays zero,
                    // so the circular convolution over fmn >= 2m-1 points matches the linear one
                    // at the outputs that are read.
                    hnFFT[n] = 1 / wn2[n];
                }

                for (int n = 0; n < m; n++)
                {
                    an[n] = NMathFunctions.Pow(a, -kn[n]);
                    // wn2[n + k - 1] is the entry for lag n, so an[n] = a^(-n) * w^(n²/2).
                    an[n] = an[n] * wn2[n + k - 1];
                    hn[n] = b[n] * an[n];
                }
                #endregion

                #region compute the fft's and multiply (spectrally) the two arrays
                DoubleComplexForward1DFFT fft = new DoubleComplexForward1DFFT(fmn);
                DoubleComplexBackward1DFFT rfft = new DoubleComplexBackward1DFFT(fmn);

                fft.FFTInPlace(hn);

                fft.FFTInPlace(hnFFT);

                for (int n = 0; n < fmn; n++)
                {
                    zn[n] = hn[n] * hnFFT[n];
                }
                #endregion

                #region invert spectral multiply using rfft
                rfft.FFTInPlace(zn);

                for (int n = 0; n < fmn; n++)
                {
                    // The division by fmn supplies the 1/N scale of the inverse transform.
                    zn[n] = zn[n] / fmn;
                }
                #endregion

                for (int i = 0; i < m; i++)
                {
                    // Outputs start at offset k-1, which skips the negative-lag part of the
                    // convolution. Each output is then multiplied by w^(i²/2).
                    dataOut[i] = zn[i + k - 1] * wn2[i + k - 1];
                }
            }
            catch (Exception ex)
            {
                // Only the text of ex is kept. It is not attached as InnerException.
                throw new ApplicationException("Exception caught in czt5_1 method of Transforms.cs: " + ex.ToString());
            }
        }

        /// <summary>
        /// Performs the chirp z decomposition on the a set of input data. It transforms the input data
        /// from the time domain to the frequency domain. The length of the input data is inM. The samples
        /// are of interval W and begin at A. The number of output data points is outM.
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="dataOut"></param>
        /// <param name="outM"></param>
        /// <param name="inM"></param>
        /// <param name="w"></param>
        /// <param name="a"></param>
        public static void czt5_1(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int outM,
            int inM,
            DoubleComplex w,
            DoubleComplex a)
        {
            DoubleComplexVector b = (DoubleComplexVector)dataIn.Clone();
            int m = inM;
            int k = m;
            int ml = Math.Max(2 * m, inM + outM);
            // The padded length is sized from outM + inM - 1, the convolution length the outputs
            // require.
            int stageCount = FourierUtils.Log2(outM + inM - 1);
            int fmn = FourierUtils.Pow2(stageCount);

            DoubleVector nm = new DoubleVector(ml, -m + 1, 1.0);
            DoubleVector kn = new DoubleVector(m, 0.0, 1.0);

            DoubleVector nk2 = (nm * nm) / 2.0;

            DoubleComplexVector wn2 = new DoubleComplexVector(ml);
            DoubleComplexVector an = new DoubleComplexVector(m);
            DoubleComplexVector hn = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector hnFFT = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector zn = new DoubleComplexVector(fmn);

            // Only wn2[0 .. ml - 2] are filled, which covers lags -(inM-1) to at least outM-1. The
            // output step reads wn2[i + k - 1] for each of the outM outputs.
            for (int n = 0; n < (ml - 1); n++)
            {
                wn2[n] = NMathFunctions.Pow(w, nk2[n]);

                // The chirp is limited to the inM - 1 + outM lags that the requested outputs need.
                if (n < inM - 1 + outM) hnFFT[n] = 1 / wn2[n];
            }

            for (int n = 0; n < m; n++)
            {
                an[n] = NMathFunctions.Pow(a, -kn[n]);
                an[n] = an[n] * wn2[n + k - 1];
                hn[n] = b[n] * an[n];

            }
            DoubleComplexForward1DFFT fft = new DoubleComplexForward1DFFT(fmn);
            DoubleComplexBackward1DFFT rfft = new DoubleComplexBackward1DFFT(fmn);

            fft.FFTInPlace(hn);

            fft.FFTInPlace(hnFFT);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = hn[n] * hnFFT[n];
            }

            rfft.FFTInPlace(zn);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = zn[n] / fmn;
            }

            for (int i = 0; i < outM; i++)
            {

                dataOut[i] = zn[i + k - 1] * wn2[i + k - 1];
            }
        }



        /// <summary>
        /// This is the wrapper method for the chirp function
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="dataOut"></param>
        /// <param name="m"></param>
        /// <param name="w"></param>
        /// <param name="a"></param>
        public static void czt(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int m,
            DoubleComplex w,
            DoubleComplex a)
        {
            czt5_1(dataIn, dataOut, m, w, a);
        }

        /// <summary>
        /// This is the wrapper for the czt method
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="dataOut"></param>
        /// <param name="outM"></param>
        /// <param name="inM"></param>
        /// <param name="w"></param>
        /// <param name="a"></param>
        public static void czt(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int outM, 
            int inM,
            DoubleComplex w,
            DoubleComplex a)
        {
            czt5_1(dataIn, dataOut, outM, inM,w, a);
        }

        /// <summary>
        /// This method is similar to the czt5_one, but uses the standard FFT method
        /// as opposed to the NMath method
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="dataOut"></param>
        /// <param name="m"></param>
        /// <param name="w"></param>
        /// <param name="a"></param>
        public static void czt2_2(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int m,
            DoubleComplex w,
            DoubleComplex a)
        {
            DoubleComplexVector b = (DoubleComplexVector)dataIn.Clone();
            int k = m;

            int stageCount = FourierUtils.Log2(m + k - 1);
            int fmn = FourierUtils.Pow2(stageCount);

            DoubleVector nm = new DoubleVector(k - 1 + m, -k + 1, 1.0);
            DoubleVector kn = new DoubleVector(m, 0.0, 1.0);

            DoubleVector nk2 = (nm * nm) / 2.0;

            DoubleComplexVector wn2 = new DoubleComplexVector(k - 1 + m);
            DoubleComplexVector an = new DoubleComplexVector(m);
            DoubleComplexVector hn = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector hnFFT = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector zn = new DoubleComplexVector(fmn);

            for (int n = 0; n < (k - 1 + m); n++)
            {
                wn2[n] = NMathFunctions.Pow(w, nk2[n]);
                hnFFT[n] = 1 / wn2[n];
            }

            for (int n = 0; n < m; n++)
            {
                an[n] = NMathFunctions.Pow(a, -kn[n]);
                an[n] = an[n] * wn2[n + k - 1];
                hn[n] = b[n] * an[n];
            }

            // Both spectra use the same direction and the product is inverted with the other one,
            // so the result is the circular convolution of hn and hnFFT. Neither FFT call scales,
            // so the 1/fmn is applied after the inverse.
            FFT(hn, fmn, 1);
            FFT(hnFFT, fmn, 1);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = hn[n] * hnFFT[n];
            }

            FFT(zn, fmn, -1);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = zn[n] / fmn;
            }

            for (int i = 0; i < m; i++)
            {
                dataOut[i] = zn[i + k - 1] * wn2[i + k - 1];
            }
        }

        public static void czt2_2(DoubleComplexVector dataIn,
            DoubleComplexVector dataOut,
            int outM,
            int inM,
            DoubleComplex w,
            DoubleComplex a)
        {
            DoubleComplexVector b = (DoubleComplexVector)dataIn.Clone();
            int m = inM;
            int k = m;
            int ml = Math.Max(2 * m, inM + outM);
            int stageCount = FourierUtils.Log2(outM + inM - 1);
            int fmn = FourierUtils.Pow2(stageCount);

            DoubleVector nm = new DoubleVector(ml, -m + 1, 1.0);
            DoubleVector kn = new DoubleVector(m, 0.0, 1.0);

            DoubleVector nk2 = (nm * nm) / 2.0;

            DoubleComplexVector wn2 = new DoubleComplexVector(ml);
            DoubleComplexVector an = new DoubleComplexVector(m);
            DoubleComplexVector hn = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector hnFFT = new DoubleComplexVector(fmn, DoubleComplex.Zero);
            DoubleComplexVector zn = new DoubleComplexVector(fmn);

            for (int n = 0; n < (ml - 1); n++)
            {
                wn2[n] = NMathFunctions.Pow(w, nk2[n]);

                if (n < inM - 1 + outM) hnFFT[n] = 1 / wn2[n];
            }

            for (int n = 0; n < m; n++)
            {
                an[n] = NMathFunctions.Pow(a, -kn[n]);
                an[n] = an[n] * wn2[n + k - 1];
                hn[n] = b[n] * an[n];

            }

            // This uses the in-house FFT, so the rotation tables stay cached after the call until
            // ClearLookupTables is used.
            FFT(hn, fmn, 1);

            FFT(hnFFT, fmn, 1);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = hn[n] * hnFFT[n];
            }

            FFT(zn, fmn, -1);

            for (int n = 0; n < fmn; n++)
            {
                zn[n] = zn[n] / fmn;
            }

            for (int i = 0; i < outM; i++)
            {

                dataOut[i] = zn[i + k - 1] * wn2[i + k - 1];
            }
        }

        /// <summary>
        /// This method ccmputes the FFT or IFFT depending upon the value of sign. If sign
        /// is positive, the FFT is computed. Otherwise, the IFFT is computed. This method
        /// is based upon the python method of the same name from the "Python in Engineering and Science"
        /// group.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="sign"></param>
        public static void FFT(DoubleComplexVector data, int length, int sign)
        {
            // This must run before the tables are read. After ClearLookupTables the tables are
            // null, and the -1 length forces a rebuild here.
            SyncLookupTableLength(length);

            int nBits = FourierUtils.Log2(length);

            // Reorder the array using bit reversal
            FourierUtils.ReorderArray(data);

            int m = 1;
            // Any sign other than a positive one, including zero, selects the e^(-j*theta) column.
            int signOffset = (sign > 0) ? 0 : 1;

            // Start the iterative FFT
            for (int stage = 1; stage <= nBits; stage++)
            {
                int _m = m;
                m <<= 1;

                // two-element arrays, first element for sign = 1,
                // second element for sign = -1
                double[] _uR = _uRLookup[stage, signOffset];
                double[] _uI = _uILookup[stage, signOffset];
                for (int q = 0; q < _m; q++)
                {
                    double uRq = _uR[q];
                    double uIq = _uI[q];

                    // Butterflies pair r with r + _m, so length must be a power of two with at
                    // least nBits stages' worth of elements. Otherwise r2 runs past the data.
                    for (int r = q; r < length; r += m)
                    {
                        // Compute the complex rotation (real.all * WR - imag.all * wI and so forth...)
                        int r2 = r + _m;
                        double dataR2 = data[r2].Real;
                        double dataI2 = data[r2].Imag;
                        // Despite the names, uDataI is the real part of u*data[r2] and uDataR its
                        // imaginary part. The two writes below add them to the matching parts of
                        // data[r].
                        double uDataI = dataR2 * uRq - dataI2 * uIq;
                        double uDataR = dataR2 * uIq + dataI2 * uRq;

                        // Load up two temporary variables and perform the split
                        // FFT decomposition - overwrite the original arrays with
                        // the new values
                        double dataR = data[r].Real;
                        double dataI = data[r].Imag;
                        data[r] = new DoubleComplex(dataR + uDataI, dataI + uDataR);
                        data[r2] = new DoubleComplex(dataR - uDataI, dataI - uDataR);
                    }
                }
            }
        }
    }
}
