/*
 * Turns characterization data for calibration standards into model data on the Freq grid. Each
 * SetCalStandardModel* method looks up a CalStandardModel in m_ModelHashTable by a
 * standard-plus-port key and marks it characterized. It then passes the raw points to
 * writeStandard, interpolates them, writes the result, and hands it to DataIn under "MODEL".
 * Interpolation treats magnitude and unwrapped phase separately, either as straight lines between
 * neighbouring points (interp, Interp_extrap_SxP) or through NMath linear or natural cubic splines
 * (interpSpline). The straight-line routines rebuild the shared temp_fff field on every call, and
 * both interp overloads read Freq and ifreqbinTS at each output index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;




namespace Rendalor.Calibration
{
    /// <summary>
    /// This class is the base class for all the Calibrations.
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Sets the cal standard model interp data.
        /// </summary>
        /// <param name="type_port">The type_port. It is the Standard name plus a port number.</param>
        /// <param name="dcv">The DCV Complex Data.</param>
        public void SetCalStandardModelInterpData(string type_port, DoubleComplexVector dcv)
        {
            // Every exception in this block is replaced by the generic characterization-data
            // CalException in the catch, including the unknown-key CalException thrown below, so
            // callers only ever see that one message.
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel cm = (CalStandardModel)m_ModelHashTable[type_port];
                    // The characterized flag is set before any interpolation, so it stays true
                    // even if a later step throws.
                    cm.CharacterizedData = true;

                    // numpoints only sets the starting capacity of the lists below; the loop
                    // length comes from dcv.
                    var numpoints =
                        channelAccessPoint.TrCalibrator.ACParams.Characterization.numpoints;
                    // Starts empty because the list overload of interp appends one value per
                    // output point, NPoints in all.
                    List<FloatComplex> interpDCV = new List<FloatComplex>(NPoints);

                    List<FloatComplex> fromDCV = new List<FloatComplex>(numpoints);
                    List<double> cfreq = new List<double>(numpoints);
                    // Narrows each double-precision point to single precision and pairs it by
                    // index with the characterization frequency list, so that list needs at least
                    // dcv.Length entries.
                    for (int i = 0; i < dcv.Length; i++)
                    {
                        fromDCV.Add(new FloatComplex((float)dcv[i].Real, (float)dcv[i].Imag));
                        cfreq.Add(channelAccessPoint.TrCalibrator.ACParams.Characterization.frequencies[i]);
                    }


                    // Raw input is written under the key with an "_in" suffix before
                    // interpolation, and the interpolated result under "_interp" after it.
                    writeStandard(type_port + "_in", dcv, cfreq);
                    interp(cfreq, fromDCV, interpDCV);
                    writeStandard(type_port + "_interp", interpDCV);

                    // The model receives the interpolated list on the Freq grid, not the raw
                    // characterization points.
                    cm.DataIn("MODEL", interpDCV);
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }   

        /// <summary>
        /// Sets the cal standard model interp data_old_oct31.
        /// </summary>
        /// <param name="type_port">The type_port.</param>
        /// <param name="dcv">The dcv.</param>
        public void SetCalStandardModelInterpData_old_oct31(string type_port, DoubleComplexVector dcv)
        {
            try
            {
                // Same lookup, flag and write sequence as the overload above, but the data stays
                // in double precision and goes through the vector overload of interp.
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel cm = (CalStandardModel)m_ModelHashTable[type_port];
                    cm.CharacterizedData = true;

                    // The shared characterization frequency list is passed straight through;
                    // interp indexes it in step with dcv, so it must be at least as long as dcv.
                    List<double> cfreq = channelAccessPoint.TrCalibrator.ACParams.Characterization.frequencies;
                    var numpoints =
                        channelAccessPoint.TrCalibrator.ACParams.Characterization.numpoints;
                    // Preallocated to NPoints because the vector overload of interp assigns
                    // toDCV[i] by index instead of appending.
                    DoubleComplexVector interpDCV =
                        new DoubleComplexVector(NPoints);
                    writeStandard(type_port + "_in", dcv, cfreq);
                    interp(cfreq, dcv, interpDCV);
                    writeStandard(type_port + "_interp", interpDCV);
                    cm.DataIn("MODEL", interpDCV);
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }



        /// <summary>
        /// Sets the cal standard model interp data_old_oct31.
        /// </summary>
        /// <param name="type_port">The type_port.</param>
        /// <param name="fcv">The FIleCharac Data (FloatComplex).</param>
        /// <param name="cfreq">The Characterization Freq.</param>
        public void SetCalStandardModelInterpData_old_Oct31(string type_port, List<FloatComplex> fcv, List<double> cfreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel cm = (CalStandardModel)m_ModelHashTable[type_port];
                    cm.CharacterizedData = true;

                    // Widens each single-precision point to DoubleComplex so that the vector
                    // overload of interp can be used; cfreq comes from the caller rather than from
                    // the characterization settings.
                    DoubleComplexVector fromDCV = new DoubleComplexVector(fcv.Count);
                    DoubleComplexVector interpDCV =
                        new DoubleComplexVector(NPoints);
                    for (int i = 0; i < fcv.Count; i++)
                    {
                        fromDCV[i] = (DoubleComplex)fcv[i];
                    }

                    // The "_in" record holds the widened double-precision copy of fcv.
                    writeStandard(type_port + "_in", fromDCV, cfreq);
                    interp(cfreq, fromDCV, interpDCV);
                    writeStandard(type_port + "_interp", interpDCV);

                    cm.DataIn("MODEL", interpDCV);
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }


        /// <summary>
        /// Test port if open, shorted or loaded standard is ch(anged in GUI) 
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        protected bool testS1P(int port)
        {
            try
            {
                // Each lookup keys a standard by a letter code plus the port number, so port 2
                // checks "L2", "S2" and "O2".
                bool changOpen = GetCalStandardModelCharacterized("L" + port.ToString());
                bool changShort = GetCalStandardModelCharacterized("S" + port.ToString());
                bool changload = GetCalStandardModelCharacterized("O" + port.ToString());
                // True when any one of the three standards is marked characterized.
                return (changOpen || changShort || changload);
            }
            catch
            {
                // A failed lookup makes the port report false instead of propagating the
                // exception.
                return false;
            }
        }

        /// <summary>
        /// Test port if open, shorted or loaded standard is ch(anged in GUI) 
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        protected bool testS1PSS(int port)
        {
            try
            {
                bool changOpen = GetCalStandardModelCharacterized("L" + port.ToString());
                bool changShort = GetCalStandardModelCharacterized("S" + port.ToString());
                // Differs from testS1P only in checking the "SS" standard in place of the "O" one.
                bool changSS = GetCalStandardModelCharacterized("SS" + port.ToString());
                return (changOpen || changShort || changSS);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Sets the cal standard model interp data.
        /// </summary>
        /// <param name="type_port">The type_port.</param>
        /// <param name="fromData">The FIleCharac Data (FloatComplex).</param>
        /// <param name="fromFreq">The Characterization Freq.</param>
        public void SetCalStandardModelSxPData(string type_port, List<FloatComplex> fromData, List<double> fromFreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel cm = (CalStandardModel)m_ModelHashTable[type_port];
                    cm.CharacterizedData = true;

                    // Starts empty because Interp_extrap_SxP appends; passing null as the last
                    // argument makes it evaluate at Freq.
                    List<FloatComplex> toData = new List<FloatComplex>(NPoints);

                    writeStandard(type_port + "_in", fromData, fromFreq);
                    Interp_extrap_SxP(fromFreq, fromData, toData, null);
                    writeStandard(type_port + "_interp", toData);

                    // The model gets the interpolated or extrapolated list, one value per Freq
                    // point.
                    cm.DataIn("MODEL", toData);
                }
                else
                    throw new CalException("SetCalStandardModelSxPData function does not know " + type_port);
            }
            catch
            {
                throw new CalException("SetCalStandardModelSxPData function problem with Characterization Data");
            }
        }

        /// <summary>
        /// Sets the cal standard model interp data . Kept this one
        /// </summary>
        /// <param name="type_port">The type_port.</param>
        /// <param name="fcv">The FIleCharac Data (FloatComplex).</param>
        /// <param name="cfreq">The Characterization Freq.</param>
        public void SetCalStandardModelInterpData(string type_port, List<FloatComplex> fcv, List<double> cfreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel cm = (CalStandardModel)m_ModelHashTable[type_port];
                    cm.CharacterizedData = true;

                    // The list overload of interp appends, so this list starts empty with NPoints
                    // capacity; fcv is passed through without any type conversion.
                    List<FloatComplex> interpDCV =
                        new List<FloatComplex>(NPoints);

                    writeStandard(type_port + "_in", fcv, cfreq);
                    interp(cfreq, fcv, interpDCV);
                    writeStandard(type_port + "_interp", interpDCV);


                    cm.DataIn("MODEL", interpDCV);
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }


        /// <summary>
        /// Interpolations the specified from freq.
        /// </summary>
        /// <param name="fromFreq">From freq.</param>
        /// <param name="fromDCV">From DCV.</param>
        /// <param name="toDCV">To DCV.</param>
        protected void interp(List<double> fromFreq, DoubleComplexVector fromDCV, DoubleComplexVector toDCV)
        {
            try
            {
                // The output count comes from the destination vector, so Freq and ifreqbinTS must
                // each have at least that many entries.
                int n = toDCV.Length;
                double f;
                List<DoubleComplex> fromDCVsmooth = new List<DoubleComplex>();
                // temp_fff is a field, rebuilt on each call, that holds the frequencies of the
                // points kept after the band filter below.
                temp_fff = new List<double>(fromFreq.Count);
                temp_fff.Clear();

                List<double> temp_amp = new List<double>();
                List<double> temp_arg = new List<double>();
                List<double> temp_argn = null;

                for (var i = 0; i < fromDCV.Length; i++)
                {
                    // Points whose frequency lies in [AC_Fudge_Low, AC_Fudge_Hi] are dropped only
                    // when the method is Aurora and AC_Interp_Check is set. Every other point is
                    // kept with its magnitude and phase.
                    if ((fromFreq[i] >= AC_Fudge_Low) && (fromFreq[i] <= AC_Fudge_Hi))
                    {
                        if ((calMethod == MTEnum.CalMethod.Aurora) && (AC_Interp_Check == true))
                        {
                            // Do not load specified data
                        }
                        else
                        {
                            fromDCVsmooth.Add(fromDCV[i]);
                            temp_fff.Add(fromFreq[i]);
                            temp_amp.Add(NMathFunctions.Abs(fromDCV[i]));
                            temp_arg.Add(NMathFunctions.Arg(fromDCV[i]));
                        }
                    }
                    else
                    {
                        fromDCVsmooth.Add(fromDCV[i]);
                        temp_fff.Add(fromFreq[i]);
                        temp_amp.Add(NMathFunctions.Abs(fromDCV[i]));
                        temp_arg.Add(NMathFunctions.Arg(fromDCV[i]));
                    }

                }

                // unwrap the angle
                temp_argn = unwrap(temp_arg, Math.PI);

                // A holds the two segment frequencies as one column and b their two values. With
                // the intercept option, each fit is the exact line through both points.
                DoubleMatrix A = new DoubleMatrix(2, 1);
                DoubleVector b = new DoubleVector(2);
                for (var i = 0; i < n; i++)
                {
                    f = Freq[i];
                    // ifreqbinTS[i] indexes the filtered lists and picks segment [j, j+1]. j must
                    // be below the kept count minus one, or the reads fail and the outer catch
                    // reports an interpolation failure.
                    var j = ifreqbinTS[i];
                    A[0, 0] = temp_fff[j];
                    A[1, 0] = temp_fff[j + 1];
                    b[0] = temp_amp[j];
                    b[1] = temp_amp[j + 1];
                    double y;
                    double A1;
                    double B1;
                    double x;
                    try
                    {
                        // X[0] is taken as the offset and X[1] as the slope. For example, points
                        // (1 GHz, 0.5) and (2 GHz, 0.7) give a slope of 0.2 per GHz and an offset
                        // of 0.3, so 1.5 GHz yields 0.6.
                        DoubleLeastSquares dls = new DoubleLeastSquares(A, b, true);
                        A1 = dls.X[0];
                        B1 = dls.X[1];
                        y = B1 * f + A1;
                    }
                    catch
                    {
                        // If the magnitude fit throws, the lower point's magnitude is used
                        // unchanged.
                        y = b[0];
                    }

                    // The same A is reused for the unwrapped phase, so magnitude and phase are
                    // fitted over one segment.
                    b[0] = temp_argn[j];
                    b[1] = temp_argn[j + 1];
                    try
                    {
                        DoubleLeastSquares dls = new DoubleLeastSquares(A, b, true);
                        A1 = dls.X[0];
                        B1 = dls.X[1];
                        x = B1 * f + A1;
                    }
                    catch
                    {
                        x = b[0];
                    }
                    // The fitted magnitude and unwrapped phase are recombined into one complex
                    // value in polar form.
                    toDCV[i] = DoubleComplex.FromPolar(y, x);

                }
            }
            catch
            {
                // Any failure, including an index error from ifreqbinTS, Freq or the filtered
                // lists, surfaces as this one CalException without the underlying cause.
                throw new CalException("Autocal Characterization Interpolation Failed");
            }
        }

        /// <summary>
        /// Interpolations the specified from freq.
        /// </summary>
        /// <param name="fromFreq">From freq.</param>
        /// <param name="fromData">From data.</param>
        /// <param name="toData">To data.</param>
        /// <param name="rcvrFreqList">The RCVR freq list; Freq is used when null.</param>
        public void Interp_extrap_SxP(List<double> fromFreq, List<FloatComplex> fromData, List<FloatComplex> toData, List<double> rcvrFreqList)
        {
            try
            {
                // Produces NPoints outputs; rcvrFreqList, when given, needs at least that many
                // entries, and Freq does otherwise.
                int sToN = NPoints;
                int nfromFreqCnt = fromFreq.Count;
                // temp_fff is the shared field, rebuilt here as a plain copy of fromFreq; unlike
                // interp, this routine filters out no points.
                temp_fff = new List<double>(nfromFreqCnt);
                temp_fff.Clear();


                double f;
                List<double> temp_amp = new List<double>();
                List<double> temp_arg = new List<double>();
                List<double> temp_argn = null;

                for (int i = 0; i < nfromFreqCnt; i++)
                {
                    temp_fff.Add(fromFreq[i]);
                    temp_amp.Add(NMathFunctions.Abs(fromData[i]));
                    temp_arg.Add(NMathFunctions.Arg(fromData[i]));
                }

                // unwrap the angle
                temp_argn = unwrap(temp_arg, Math.PI);

                for (int fr = 0; fr < sToN; fr++)
                {
                    if (rcvrFreqList != null)
                    {
                        f = rcvrFreqList[fr];
                    }
                    else
                    {
                        f = Freq[fr];

                    }
                    // BinarySearch needs fromFreq sorted ascending. A non-negative result is an
                    // exact match, and the stored point is copied as is.
                    int ifp = fromFreq.BinarySearch(f);
                    if (ifp < 0)
                    {   // need to interp
                        // The complement is the insertion index. Inside the range it steps down to
                        // the lower neighbour; past the end it becomes Count-2, extending the last
                        // segment; at 0 it stays 0, extending the first segment downward. For
                        // fromFreq {1,2,3}: f=2.5 gives 2 then 1, f=4 gives 3 then 1, f=0.5 gives
                        // 0.
                        ifp = ~ifp;
                        if (ifp < nfromFreqCnt && ifp > 0)
                        {
                            ifp--;
                        }
                        else
                        {
                            if (ifp >= nfromFreqCnt)
                            {
                                ifp = nfromFreqCnt - 2;
                            }
                        }


                        // Because ifp+1 is always read, at least two source points are needed.
                        double freqL = temp_fff[ifp];
                        double freqH = temp_fff[ifp + 1];
                        double ampL = temp_amp[ifp];
                        double ampH = temp_amp[ifp + 1];
                        double argL = temp_argn[ifp];
                        double argH = temp_argn[ifp + 1];

                        double fDelta = freqH - freqL;

                        double aDelta = ampH - ampL;
                        double argDelta = argH - argL;

                        double amp;
                        double argn;

                        try
                        {
                            // The line through both points is anchored at the upper one. With 0.5
                            // at 1 GHz and 0.7 at 2 GHz, f = 3 GHz extrapolates to 0.7 + 1 × 0.2 =
                            // 0.9.
                            double pFit1 = aDelta / fDelta;
                            amp = ampH + ((f - freqH) * pFit1);
                        }
                        catch
                        {
                            // If the calculation throws, the lower point's value is used.
                            amp = ampL;
                        }
                        try
                        {
                            double pFit1 = argDelta / fDelta;
                            argn = argH + ((f - freqH) * pFit1);
                        }
                        catch
                        {
                            argn = argL;
                        }

                        // Results are appended, so toData should arrive empty to end up with
                        // exactly NPoints entries.
                        toData.Add(FloatComplex.FromPolar((float)amp, (float)argn));
                    }
                    else
                    {     // no interp just copy
                        // Exact matches keep the original complex value and skip the polar round
                        // trip.
                        toData.Add((new FloatComplex(fromData[ifp].Real, fromData[ifp].Imag)));
                    }
                }
            }
            catch
            {
                throw new CalException("SxP Characterization Interpolation Failed");
            }
        }

        /// <summary>
        /// Interpolations the specified from freq.
        /// </summary>
        /// <param name="fromFreq">From freq.</param>
        /// <param name="fromData">From data.</param>
        /// <param name="toData">To data.</param>
        /// <param name="rcvrFreqList">The RCVR freq list; Freq is used when null.</param>
        public void Interp_extrap_SxP(List<double> fromFreq, List<FloatComplex> fromData, List<DoubleComplex> toData, List<double> rcvrFreqList)
        {
            // Uses the same search, clamping and two-point line as the FloatComplex overload
            // above; only the output element type differs.
            try
            {
                int sToN = NPoints;
                int nfromFreqCnt = fromFreq.Count;
                temp_fff = new List<double>(nfromFreqCnt);
                temp_fff.Clear();


                double f;
                List<double> temp_amp = new List<double>();
                List<double> temp_arg = new List<double>();
                List<double> temp_argn = null;

                for (int i = 0; i < nfromFreqCnt; i++)
                {
                    temp_fff.Add(fromFreq[i]);
                    temp_amp.Add(NMathFunctions.Abs(fromData[i]));
                    temp_arg.Add(NMathFunctions.Arg(fromData[i]));
                }

                // unwrap the angle
                temp_argn = unwrap(temp_arg, Math.PI);

                for (int fr = 0; fr < sToN; fr++)
                {
                    if (rcvrFreqList != null)
                    {
                        f = rcvrFreqList[fr];
                    }
                    else
                    {
                        f = Freq[fr];

                    }
                    // fromFreq must be sorted ascending here too for BinarySearch to find the
                    // correct neighbours.
                    int ifp = fromFreq.BinarySearch(f);
                    if (ifp < 0)
                    {   // need to interp
                        ifp = ~ifp;
                        if (ifp < nfromFreqCnt && ifp > 0)
                        {
                            ifp--;
                        }
                        else
                        {
                            if (ifp >= nfromFreqCnt)
                            {
                                ifp = nfromFreqCnt - 2;
                            }
                        }


                        double freqL = temp_fff[ifp];
                        double freqH = temp_fff[ifp + 1];
                        double ampL = temp_amp[ifp];
                        double ampH = temp_amp[ifp + 1];
                        double argL = temp_argn[ifp];
                        double argH = temp_argn[ifp + 1];

                        double fDelta = freqH - freqL;

                        double aDelta = ampH - ampL;
                        double argDelta = argH - argL;

                        double amp;
                        double argn;

                        try
                        {
                            double pFit1 = aDelta / fDelta;
                            amp = ampH + ((f - freqH) * pFit1);
                        }
                        catch
                        {
                            amp = ampL;
                        }
                        try
                        {
                            double pFit1 = argDelta / fDelta;
                            argn = argH + ((f - freqH) * pFit1);
                        }
                        catch
                        {
                            argn = argL;
                        }

                        toData.Add(DoubleComplex.FromPolar((double)amp, (double)argn));
                    }
                    else
                    {     // no interp just copy
                        // An exact frequency match widens the stored single-precision value to
                        // double.
                        toData.Add(new DoubleComplex(fromData[ifp].Real, fromData[ifp].Imag));
                    }
                }
            }
            catch
            {
                throw new CalException("SxP Characterization Interpolation Failed");
            }
        }


        /// <summary>
        /// Interpolations the specified from freq.
        /// </summary>
        /// <param name="fromFreq">From freq.</param>
        /// <param name="fromDCV">From DCV.</param>
        /// <param name="toDCV">To DCV.</param>
        protected void interp(List<double> fromFreq, List<FloatComplex> fromDCV, List<FloatComplex> toDCV)
        {
            try
            {
                // Unlike the vector overload, the output count is NPoints and results are appended
                // to toDCV, so it should arrive empty.
                int sToN = NPoints;
                int nfromFreqCnt = fromFreq.Count;
                temp_fff = new List<double>(nfromFreqCnt);
                temp_fff.Clear();


                double f;
                List<double> temp_amp = new List<double>();
                List<double> temp_arg = new List<double>();
                List<double> temp_argn = null;

                for (int i = 0; i < nfromFreqCnt; i++)
                {
                    // Applies the same band filter as the vector overload: points in
                    // [AC_Fudge_Low, AC_Fudge_Hi] are left out only for Aurora with
                    // AC_Interp_Check set.
                    if ((fromFreq[i] >= AC_Fudge_Low) && (fromFreq[i] <= AC_Fudge_Hi))
                    {
                        if ((calMethod == MTEnum.CalMethod.Aurora) && (AC_Interp_Check == true))
                        {
                            // Do not load specified data
                        }
                        else
                        {
                            temp_fff.Add(fromFreq[i]);
                            temp_amp.Add(NMathFunctions.Abs(fromDCV[i]));
                            temp_arg.Add(NMathFunctions.Arg(fromDCV[i]));
                        }
                    }
                    else
                    {
                        temp_fff.Add(fromFreq[i]);
                        temp_amp.Add(NMathFunctions.Abs(fromDCV[i]));
                        temp_arg.Add(NMathFunctions.Arg(fromDCV[i]));
                    }

                }

                // unwrap the angle
                temp_argn = unwrap(temp_arg, Math.PI);

                for (int i = 0; i < sToN; i++)
                {
                    f = Freq[i];

                    // The segment index from ifreqbinTS refers to the filtered lists, so it must
                    // be below the kept count minus one.
                    int j = ifreqbinTS[i];
                    double freqL = temp_fff[j];
                    double freqH = temp_fff[j + 1];
                    double ampL = temp_amp[j];
                    double ampH = temp_amp[j + 1];
                    double argL = temp_argn[j];
                    double argH = temp_argn[j + 1];

                    double fDelta = freqH - freqL;

                    double aDelta = ampH - ampL;
                    double argDelta = argH - argL;

                    double amp;
                    double argn;

                    try
                    {
                        // A direct two-point formula anchored at the upper point, giving the same
                        // line as the least-squares fit in the vector overload.
                        double pFit1 = aDelta / fDelta;
                        amp = ampH + ((f - freqH) * pFit1);
                    }
                    catch
                    {
                        // Falls back to the lower point's magnitude if the calculation throws.
                        amp = ampL;
                    }
                    try
                    {
                        double pFit1 = argDelta / fDelta;
                        argn = argH + ((f - freqH) * pFit1);
                    }
                    catch
                    {
                        argn = argL;
                    }

                    toDCV.Add(FloatComplex.FromPolar((float)amp, (float)argn));
                }
            }
            catch
            {
                throw new CalException("Autocal Characterization Interpolation Failed");
            }
        }


        /// <summary>
        /// Fits natural cubic splines to the magnitude and to the phase unwrapped by unwrap_dj with
        /// tolerance 0.2. It evaluates both at the first toDCV.Length entries of toFreq and
        /// recombines them in polar form. This overload has no equal-grid or single-frequency
        /// shortcut and does not wrap exceptions.
        /// </summary>
        public void interpSpline(double[] fromFreq, double[] toFreq,
                          DoubleComplexVector fromDCV, DoubleComplexVector toDCV)
        {
            int n = toDCV.Length;
            double f, amp, arg;
            var amp1 = NMathFunctions.Abs(fromDCV);
            var argn1 = NMathFunctions.Arg(fromDCV);
            DoubleVector argn;
            unwrap_dj(argn1, out argn, 0.2);

            DoubleVector freqD = new DoubleVector(fromFreq);
            var csampl = new NaturalCubicSpline(freqD, amp1);
            var csargn = new NaturalCubicSpline(freqD, argn);

            for (int i = 0; i < n; i++)
            {
                f = toFreq[i];
                amp = csampl.Evaluate(f);
                arg = csargn.Evaluate(f);
                toDCV[i] = DoubleComplex.FromPolar(amp, arg);
            }
        }


        /// <summary>
        /// Returns the largest gap between neighbouring frequencies, but only for lists of four or
        /// more points, and the loop stops before the last two gaps. For {0,1,2,4,8} it compares
        /// gaps 1 and 1 and returns 1; shorter lists return 0.
        /// </summary>
        private double GetMaxStepSize(List<double> freqList)
        {
            List<double> freqListL = freqList;
            int cntLessOne = freqListL.Count - 1;
            double maxStepSize = 0;
            if (cntLessOne >= 3)
            {

                for (int i = 0; i < cntLessOne - 2; i++)
                {
                    double stepsize = freqListL[i + 1] - freqListL[i];
                    if (stepsize > maxStepSize)
                        maxStepSize = stepsize;
                }

            }

            return maxStepSize;
        }

        /// <summary>
        /// Resamples single-precision data from fromFreqL onto toFreq. toDCV must already hold one
        /// entry per target point, because results are assigned by index and its count sets how
        /// many points are produced.
        /// </summary>
        public void interpSpline(List<double> fromFreqL, List<double> toFreq,
                                          List<FloatComplex> fromDCVL, List<FloatComplex> toDCV)
        {


            // When testFreqListEq reports the two grids as equal, the data are copied index for
            // index without interpolation.
            if (testFreqListEq(fromFreqL, toFreq))
            {
                int cnt = toDCV.Count;
                for (int i = 0; i < cnt; i++)
                {
                    toDCV[i] = fromDCVL[i];
                }
                return;
            }
            // When every source point shares one frequency, the first source value fills every
            // output.
            if (testFreqListCW(fromFreqL))
            {
                int cnt = toDCV.Count;
                for (int i = 0; i < cnt; i++)
                {
                    toDCV[i] = fromDCVL[0];
                }
                return;
            }

            // Auto is used when there is no channelAccessPoint; otherwise the SnP setup's
            // interpolation type applies.
            var interpType = MTEnum.SnPInterpolationType.Auto;

            if (channelAccessPoint != null)
            {
                interpType = channelAccessPoint.SnPSetups.InterpolationType;
            }
            DoubleVector freqD = new DoubleVector(fromFreqL.ToArray());
            DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);

            for (int i = 0; i < fromDCVL.Count; i++)
            {
                fromDCV[i] = (DoubleComplex)fromDCVL[i];
            }


            int n = toDCV.Count;
            double outData, phasein, phaseout;

            var toMag = NMathFunctions.Abs(fromDCV);
            var toPhs = NMathFunctions.Arg(fromDCV);
            DoubleVector argn;
            // The splines fit the magnitude and the unwrap_dj output; the raw phase, toPhs, is
            // only passed on to WriteInterSpline.
            unwrap_dj(toPhs, out argn, 0.1);

            var usedInterptype = interpType;
            // Fewer than five source points always force linear, even when cubic was requested.
            if (freqD.Length < 5)
            {
                usedInterptype = MTEnum.SnPInterpolationType.Linear;
            }
            // Auto picks cubic unless the largest source step exceeds half the largest target
            // step. With 100 MHz source steps against 10 MHz target steps, 100 > 5 gives linear;
            // with 10 MHz against 50 MHz, 10 > 25 fails and cubic stays. A target list under four
            // points reads a step of 0, so any positive source step gives linear.
            if (usedInterptype == MTEnum.SnPInterpolationType.Auto)
            {
                usedInterptype = MTEnum.SnPInterpolationType.Cubic;
                double srcMaxFreqStep = GetMaxStepSize(fromFreqL);
                double toMaxFreqStep = GetMaxStepSize(toFreq);
                if (srcMaxFreqStep > 0.5 * toMaxFreqStep)
                {
                    usedInterptype = MTEnum.SnPInterpolationType.Linear;
                }
            }

            if (usedInterptype == MTEnum.SnPInterpolationType.Cubic)
            {
                var csampl = new NaturalCubicSpline(freqD, toMag);
                var csargn = new NaturalCubicSpline(freqD, argn);

                for (int i = 0; i < n; i++)
                {
                    phasein = toFreq[i];
                    outData = csampl.Evaluate(phasein);
                    phaseout = csargn.Evaluate(phasein);
                    // The evaluated magnitude and phase are narrowed to single precision and
                    // recombined in polar form.
                    toDCV[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(phaseout));
                }
                // The label passed to WriteInterSpline names the spline kind actually used.
                WriteInterSpline("CubicInterSpline", toMag, toPhs, argn, csampl, csargn, toDCV, n);
            }
            else
            {
                // Linear, or Auto resolved to linear: piecewise-linear splines over the same
                // magnitude and unwrapped phase.
                var csampl = new LinearSpline(freqD, toMag);
                var csargn = new LinearSpline(freqD, argn);

                for (int i = 0; i < n; i++)
                {
                    phasein = toFreq[i];
                    outData = csampl.Evaluate(phasein);
                    phaseout = csargn.Evaluate(phasein);
                    toDCV[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(phaseout));
                }
                WriteInterSpline("LinearInterSpline", toMag, toPhs, argn, csampl, csargn, toDCV, n);
            }
        }


        /// <summary>
        /// Follows the same decision path as the FloatComplex-source overload above; only the
        /// source is DoubleComplex, narrowed to single precision when copied or written.
        /// </summary>
        public void interpSpline(List<double> fromFreqL, List<double> toFreq,
                                   List<DoubleComplex> fromDCVL, List<FloatComplex> toDCV)
        {


            if (testFreqListEq(fromFreqL, toFreq))
            {
                int cnt = toDCV.Count;
                for (int i = 0; i < cnt; i++)
                {
                    // With matching grids, each double value is narrowed to FloatComplex.
                    toDCV[i] = new FloatComplex(fromDCVL[i].Real, fromDCVL[i].Imag);
                }
                return;
            }
            if (testFreqListCW(fromFreqL))
            {
                int cnt = toDCV.Count;
                for (int i = 0; i < cnt; i++)
                {
                    toDCV[i] = new FloatComplex(fromDCVL[0].Real, fromDCVL[0].Imag);
                }
                return;
            }

            var interpType = MTEnum.SnPInterpolationType.Auto;

            if (channelAccessPoint != null)
            {
                interpType = channelAccessPoint.SnPSetups.InterpolationType;
            }
            DoubleVector freqD = new DoubleVector(fromFreqL.ToArray());
            DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);

            for (int i = 0; i < fromDCVL.Count; i++)
            {
                // The source is already double precision, so values go into the vector without
                // conversion.
                fromDCV[i] = fromDCVL[i];
            }


            int n = toDCV.Count;
            double outData, phasein, phaseout;

            var toMag = NMathFunctions.Abs(fromDCV);
            var toPhs = NMathFunctions.Arg(fromDCV);
            DoubleVector argn;
            unwrap_dj(toPhs, out argn, 0.1);

            var usedInterptype = interpType;
            // As above, fewer than five source points force linear.
            if (freqD.Length < 5)
            {
                usedInterptype = MTEnum.SnPInterpolationType.Linear;
            }
            if (usedInterptype == MTEnum.SnPInterpolationType.Auto)
            {
                usedInterptype = MTEnum.SnPInterpolationType.Cubic;
                double srcMaxFreqStep = GetMaxStepSize(fromFreqL);
                double toMaxFreqStep = GetMaxStepSize(toFreq);
                if (srcMaxFreqStep > 0.5 * toMaxFreqStep)
                {
                    usedInterptype = MTEnum.SnPInterpolationType.Linear;
                }
            }

            if (usedInterptype == MTEnum.SnPInterpolationType.Cubic)
            {
                var csampl = new NaturalCubicSpline(freqD, toMag);
                var csargn = new NaturalCubicSpline(freqD, argn);

                for (int i = 0; i < n; i++)
                {
                    phasein = toFreq[i];
                    outData = csampl.Evaluate(phasein);
                    phaseout = csargn.Evaluate(phasein);
                    toDCV[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(phaseout));
                }
                WriteInterSpline("CubicInterSpline", toMag, toPhs, argn, csampl, csargn, toDCV, n);
            }
            else
            {
                var csampl = new LinearSpline(freqD, toMag);
                var csargn = new LinearSpline(freqD, argn);

                for (int i = 0; i < n; i++)
                {
                    phasein = toFreq[i];
                    outData = csampl.Evaluate(phasein);
                    phaseout = csargn.Evaluate(phasein);
                    toDCV[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(phaseout));
                }
                WriteInterSpline("LinearInterSpline", toMag, toPhs, argn, csampl, csargn, toDCV, n);
            }
        }

        /// <summary>
        /// True when every entry equals the first, meaning a single-frequency source; reading index
        /// 0 requires a non-empty list.
        /// </summary>
        private bool testFreqListCW(List<double> fromFreqL)
        {
            int cnt = fromFreqL.Count;
            double freq = fromFreqL[0];
            for (int i = 0; i < cnt; i++)
            {
                if (fromFreqL[i] != freq)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Always uses natural cubic splines with a caller-chosen phase-unwrap tolerance. No grid
        /// shortcut, point-count check or Auto selection applies, and toDCV must be prefilled,
        /// since outputs are assigned by index.
        /// </summary>
        public void interpSpline(List<double> fromFreqL, List<double> toFreq,
                                   List<FloatComplex> fromDCVL, List<FloatComplex> toDCV, double tolerance)
        {
            try
            {
                DoubleVector freqD = new DoubleVector(fromFreqL.ToArray());
                DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);
                int i;
                for (i = 0; i < fromDCVL.Count; i++)
                {
                    fromDCV[i] = (DoubleComplex)fromDCVL[i];
                }


                int n = toDCV.Count;
                double outData, phasein, phaseout;

                var toMag = NMathFunctions.Abs(fromDCV);
                var toPhs = NMathFunctions.Arg(fromDCV);
                DoubleVector argn;
                unwrap_dj(toPhs, out argn, tolerance);

                var csampl = new NaturalCubicSpline(freqD, toMag);
                var csargn = new NaturalCubicSpline(freqD, argn);

                for (i = 0; i < n; i++)
                {
                    phasein = toFreq[i];
                    outData = csampl.Evaluate(phasein);
                    phaseout = csargn.Evaluate(phasein);
                    toDCV[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(phaseout));
                }
            }
            catch
            {
                // Any failure, including an index past the end of toFreq, is reported as this
                // single CalException.
                throw new CalException("BaseCal.interpspline: Problem");
            }
        }
    }
}
