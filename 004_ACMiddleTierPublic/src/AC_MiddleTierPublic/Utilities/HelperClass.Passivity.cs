using System;
using System.Collections.Generic;
using System.Numerics;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Passivity and causality enforcement of S-parameter data before it is written to an SnP file.
    /// </summary>
    public static partial class HelperClass
    {
        /// <summary>
        /// Makes up to 4-port S-parameter data passive and/or causal in place. The lists are given
        /// in a 4 by 4 layout (S11, S12, S13, S14, S21, ... S44); the ports are those whose
        /// reflection list is given, missing transmission lists count as zero.
        /// Passivity: at every point whose largest singular value exceeds 1 - tolerance the matrix
        /// is scaled down to it. Causality: the impulse response of each parameter (only for a
        /// harmonic sweep, whose points are multiples of the first frequency) loses its negative-time
        /// half. passive and causal are cleared when that correction could not be made (data not
        /// finite, sweep not harmonic); unbounded is set when the data was not finite.
        /// </summary>
        public static void ApplyPassivityCausalityIfNeeded(
            List<FloatComplex> s11, List<FloatComplex> s12, List<FloatComplex> s13, List<FloatComplex> s14,
            List<FloatComplex> s21, List<FloatComplex> s22, List<FloatComplex> s23, List<FloatComplex> s24,
            List<FloatComplex> s31, List<FloatComplex> s32, List<FloatComplex> s33, List<FloatComplex> s34,
            List<FloatComplex> s41, List<FloatComplex> s42, List<FloatComplex> s43, List<FloatComplex> s44,
            MTEnum.PortNumberEnum port, double tolerance, bool makePassive, bool makeCausal, bool passivityFirst,
            int numPoints, ref bool unbounded, ref bool passive, ref bool causal, bool isHarmonicSweep)
        {
            List<FloatComplex>[,] s =
            {
                { s11, s12, s13, s14 }, { s21, s22, s23, s24 }, { s31, s32, s33, s34 }, { s41, s42, s43, s44 }
            };
            if (makePassive && passivityFirst)
                passive = MakePassive(s, numPoints, tolerance, ref unbounded);
            if (makeCausal)
                causal = MakeCausal(s, numPoints, isHarmonicSweep, ref unbounded);
            if (makePassive && !passivityFirst)
                passive = MakePassive(s, numPoints, tolerance, ref unbounded);
        }

        /// <summary>
        /// As above; also tells whether S21 and S12 were missing (single-ended data).
        /// </summary>
        public static void ApplyPassivityCausalityIfNeeded(
            List<FloatComplex> s11, List<FloatComplex> s12, List<FloatComplex> s13, List<FloatComplex> s14,
            List<FloatComplex> s21, List<FloatComplex> s22, List<FloatComplex> s23, List<FloatComplex> s24,
            List<FloatComplex> s31, List<FloatComplex> s32, List<FloatComplex> s33, List<FloatComplex> s34,
            List<FloatComplex> s41, List<FloatComplex> s42, List<FloatComplex> s43, List<FloatComplex> s44,
            MTEnum.PortNumberEnum port, double tolerance, bool makePassive, bool makeCausal, bool passivityFirst,
            int numPoints, ref bool unbounded, ref bool passive, ref bool causal, bool isHarmonicSweep,
            out bool s21MissingIsSingleEnded, out bool s12MissingIsSingleEnded)
        {
            s21MissingIsSingleEnded = s21 == null;
            s12MissingIsSingleEnded = s12 == null;
            ApplyPassivityCausalityIfNeeded(s11, s12, s13, s14, s21, s22, s23, s24, s31, s32, s33, s34, s41, s42, s43, s44,
                port, tolerance, makePassive, makeCausal, passivityFirst, numPoints, ref unbounded, ref passive, ref causal,
                isHarmonicSweep);
        }

        private static List<int> PortsOf(List<FloatComplex>[,] s)
        {
            List<int> ports = new List<int>();
            for (int i = 0; i < 4; i++)
                if (s[i, i] != null)
                    ports.Add(i);
            return ports;
        }

        private static bool MakePassive(List<FloatComplex>[,] s, int numPoints, double tolerance, ref bool unbounded)
        {
            List<int> ports = PortsOf(s);
            int n = ports.Count;
            double limit = 1.0 - tolerance;
            bool ok = true;
            Complex[,] m = new Complex[n, n];
            for (int k = 0; k < numPoints; k++)
            {
                bool finite = true;
                for (int r = 0; r < n; r++)
                    for (int c = 0; c < n; c++)
                    {
                        List<FloatComplex> list = s[ports[r], ports[c]];
                        m[r, c] = list == null ? Complex.Zero : new Complex(list[k].Real, list[k].Imag);
                        if (double.IsNaN(m[r, c].Real) || double.IsInfinity(m[r, c].Real) || double.IsNaN(m[r, c].Imaginary) || double.IsInfinity(m[r, c].Imaginary))
                            finite = false;
                    }
                if (!finite)
                {
                    unbounded = true;
                    ok = false;
                    continue;
                }
                double sigma = LargestSingularValue(m, n);
                if (sigma <= limit || sigma == 0)
                    continue;
                double scale = limit / sigma;
                for (int r = 0; r < n; r++)
                    for (int c = 0; c < n; c++)
                    {
                        List<FloatComplex> list = s[ports[r], ports[c]];
                        if (list != null)
                            list[k] = new FloatComplex(m[r, c].Real * scale, m[r, c].Imaginary * scale);
                    }
            }
            return ok;
        }

        /// <summary>
        /// Square root of the largest eigenvalue of M^H M, by power iteration.
        /// </summary>
        private static double LargestSingularValue(Complex[,] m, int n)
        {
            Complex[,] a = new Complex[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    Complex sum = Complex.Zero;
                    for (int k = 0; k < n; k++)
                        sum += Complex.Conjugate(m[k, i]) * m[k, j];
                    a[i, j] = sum;
                }
            Complex[] x = new Complex[n];
            for (int i = 0; i < n; i++)
                x[i] = new Complex(1.0, 0.1 * i);
            double lambda = 0;
            for (int iter = 0; iter < 200; iter++)
            {
                Complex[] y = new Complex[n];
                double norm = 0;
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                        y[i] += a[i, j] * x[j];
                    norm += y[i].Magnitude * y[i].Magnitude;
                }
                norm = Math.Sqrt(norm);
                if (norm == 0)
                    return 0;
                for (int i = 0; i < n; i++)
                    x[i] = y[i] / norm;
                if (Math.Abs(norm - lambda) <= 1e-12 * norm)
                {
                    lambda = norm;
                    break;
                }
                lambda = norm;
            }
            return Math.Sqrt(lambda);
        }

        private static bool MakeCausal(List<FloatComplex>[,] s, int numPoints, bool isHarmonicSweep, ref bool unbounded)
        {
            if (!isHarmonicSweep || numPoints < 2)
                return false;
            bool ok = true;
            foreach (List<FloatComplex> list in s)
            {
                if (list == null)
                    continue;
                if (!MakeCausal(list, numPoints))
                {
                    unbounded = true;
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Points k = 0..n-1 lie at (k+1) f0. The DC value is taken as the real part of the first
        /// point; the spectrum is made conjugate symmetric over 2n points, its impulse response has
        /// its second (negative-time) half zeroed, and the points are read back.
        /// </summary>
        private static bool MakeCausal(List<FloatComplex> list, int n)
        {
            int size = 2 * n;
            Complex[] spectrum = new Complex[size];
            spectrum[0] = new Complex(list[0].Real, 0);
            for (int k = 0; k < n; k++)
            {
                Complex v = new Complex(list[k].Real, list[k].Imag);
                if (double.IsNaN(v.Real) || double.IsInfinity(v.Real) || double.IsNaN(v.Imaginary) || double.IsInfinity(v.Imaginary))
                    return false;
                if (k + 1 < size)
                    spectrum[k + 1] = v;
                if (size - k - 1 > n)
                    spectrum[size - k - 1] = Complex.Conjugate(v);
            }
            Complex[] impulse = Dft(spectrum, +1);
            for (int t = n + 1; t < size; t++)
                impulse[t] = Complex.Zero;
            Complex[] result = Dft(impulse, -1);
            for (int k = 0; k < n; k++)
                list[k] = new FloatComplex(result[k + 1].Real / size, result[k + 1].Imaginary / size);
            return true;
        }

        private static Complex[] Dft(Complex[] x, int sign)
        {
            int size = x.Length;
            Complex[] y = new Complex[size];
            for (int k = 0; k < size; k++)
            {
                Complex sum = Complex.Zero;
                for (int t = 0; t < size; t++)
                {
                    double angle = sign * 2.0 * Math.PI * ((long)k * t % size) / size;
                    sum += x[t] * new Complex(Math.Cos(angle), Math.Sin(angle));
                }
                y[k] = sum;
            }
            return y;
        }
    }
}
