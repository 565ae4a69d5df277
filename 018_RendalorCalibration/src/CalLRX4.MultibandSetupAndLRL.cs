/*
 * Derives per-frequency two-port error terms for one band of a multiband line-reflect calibration
 * from measured line, reflect and reciprocal data held in sData. Setup_12TCal_Multiband_LRX
 * resolves, from the alias table and the calibration subset, the sData indices of each measurement
 * the band uses, the line lengths and the reflect kind, and makes the first band it sees the
 * length reference. Perform_12TCal_Multiband_LRL then reads those fields, corrects both lines with
 * their ratio measurements, solves for the line propagation and reflect terms, and writes the
 * error terms into OCX for each point from start to stop. Only the LRL branch of the setup fills
 * Line2_* and ll2, which the LRL solve reads.
 */
using System;
using System.IO;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Class CalLRX4 used for Multiband LRX Calibration
    /// </summary>
    /// <remarks>
    ///  Performs the algorithm for LRX Multiband Calibration
    /// </remarks>
    partial class CalLRX4 : BaseCal  // for LRX
    {
        /// <summary>
        /// Fills the index, length and model fields for one band; each alias key is built from a
        /// device number, a standard kind and the x and y port strings, and each lookup is parsed
        /// with int.Parse.
        /// </summary>
        protected virtual void Setup_12TCal_Multiband_LRX(AC_MiddleTierPublic.MTEnum.BandNum band)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection myLRXCal = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();

            // The port strings are reused in every key below; path keys always put x before y.
            strPathPort_x = xxport.ToString();
            strPathPort_y = yyport.ToString();

            Ox = int.Parse(m_aliasTable["O" + strPathPort_x + "_base"]);
            Oy = int.Parse(m_aliasTable["O" + strPathPort_y + "_base"]);

            Sx = int.Parse(m_aliasTable["S" + strPathPort_x + "_base"]);
            Sy = int.Parse(m_aliasTable["S" + strPathPort_y + "_base"]);
            
            AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDevice = AC_MiddleTierPublic.Utilities.HelperClass.GetFirstDeviceBasedOnBandNum(band);
            // The second device is taken as the next enum value after the first; it is read only
            // in the TRX branch.
            AC_MiddleTierPublic.MTEnum.LRXDevicesNum secondDevice = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)((int)firstDevice+1); 

            // Each band owns two devices: a band value of 2 gives deviceIndex1 = 3 and
            // deviceIndex2 = 4, so with ports "1" and "2" the key is "Device3LinePath12_base".
            int deviceIndex1 = AC_MiddleTierPublic.Utilities.HelperClass.ConvertBandNumToIntVal(band) * 2 - 1;
            int deviceIndex2 = deviceIndex1 + 1;

            strBandXLine = "Device" + deviceIndex1.ToString() + "Line";

            // Only the base id is stored in the alias table; the six line measurements sit at
            // consecutive ids in the fixed order below, so Line1_11 gets base and Line1_A2B2 gets
            // base + 5.
            int id = int.Parse(m_aliasTable[strBandXLine+"Path"+strPathPort_x+strPathPort_y+"_base"]);

            Line1_11 = id++;
            Line1_12 = id++;
            Line1_21 = id++;
            Line1_22 = id++;
            Line1_A1B1 = id++;
            Line1_A2B2 = id++;

            strBandXReciprocal = "Device" + deviceIndex1.ToString() + "LineReciprocal";

            // The four reciprocal measurements likewise occupy consecutive ids from their own
            // base.
            id = int.Parse(m_aliasTable[strBandXReciprocal + "Path" + strPathPort_x + strPathPort_y + "_base"]);

            Line1_Rxx = id++;
            Line1_Rxy = id++;
            Line1_Ryx = id++;
            Line1_Ryy = id++;

            // ll1 feeds the reference-length logic below and the reflect phase term in the LRL
            // solve.
            ll1 = GetCalStandardModelParam(strBandXLine+"Path"+strPathPort_x + strPathPort_y, "LENGTH"); // lower-band length
            GLLine = base.GetCalStandardModel(strBandXLine + "Path" + strPathPort_x + strPathPort_y);   // lower-band structure

            // The band's method decides which of the second device's standards are wired up; each
            // branch sets only its own fields and leaves the others as earlier calls left them.
            AC_MiddleTierPublic.MTEnum.CalMethod calMethod = ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)myLRXCal)[myCalNum].GetBandCalMethods(band); 
            switch (calMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRL:
                    strBandYLine = "Device" + deviceIndex2.ToString() + "Line";

                    id = int.Parse(m_aliasTable[strBandYLine+"Path" + strPathPort_x + strPathPort_y + "_base"]);

                    Line2_11 = id++;
                    Line2_12 = id++;
                    Line2_21 = id++;
                    Line2_22 = id++;
                    Line2_A1B1 = id++;
                    Line2_A2B2 = id++;

                    ll2 = GetCalStandardModelParam(strBandYLine+"Path"+strPathPort_x+strPathPort_y, "LENGTH");//upper-band length

                    // localShort later picks whether the S or O entries act as the reflect
                    // standard and flips the sign of its model.
                    if (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)myLRXCal)[myCalNum].GetReflectionType(band) == AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.SHORT)
                    {
                        localShort = true;
                    }
                    else
                    {
                        localShort = false;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRM:
                    // The LRM branch reads per-port match ids and stores the match models of ports
                    // x and y in rm and xm.
                    strBandMatch = "Device" + deviceIndex2.ToString() + "Match";

                    Match1 = int.Parse(m_aliasTable[strBandMatch+"Port"+strPathPort_x+"_base"]);
                    Match2 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_y + "_base"]);

                    rm =(DoubleComplexVector) base.GetCalStandardModel(strBandMatch + "Port" + strPathPort_x);

                    xm = (DoubleComplexVector)base.GetCalStandardModel(strBandMatch + "Port" + strPathPort_y);
                    
                    if (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)myLRXCal)[myCalNum].GetReflectionType(band) == AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.SHORT)
                    {
                        localShort = true;
                    }
                    else
                    {
                        localShort = false;
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.TRX:
                    strBandMatch = "Device" + deviceIndex2.ToString() + "Match";

                    // The TRX branch does not set localShort, so the value from an earlier band
                    // stays in place.
                    Match1 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_x + "_base"]);
                    Match2 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_y + "_base"]);

                    myMatchPort = ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)myLRXCal)[myCalNum].LRXDevice[secondDevice].MatchModel.MatchUseInALRM;

                    // The match model's setting picks which port's string ends strMatchPort.
                    if (myMatchPort == AC_MiddleTierPublic.MTEnum.LRXMatchType.MATCH_USE_PORT_1)
                    {
                        strMatchPort = "Port"+strPathPort_x;
                    }
                    else
                    {
                        strMatchPort = "Port"+strPathPort_y;
                    }
                    break;

                default:
                    break;
            }

            // foundFirstLRXBand is never cleared here, so call order fixes the reference: the
            // first band set up supplies ll.
            if (!foundFirstLRXBand)
            {
                FirstLRXBand = band;
                ll = ll1;
                foundFirstLRXBand = true;
            }

            // Example: if the first band has ll1 = 10, a later band with ll1 = 25 gets effLength =
            // 15; the first band itself gets exactly 0.
            effLength = ll1 - ll;   // Electrical length between the first LRX Band and this band.
        }

        /// <summary>
        /// Runs one pass over start..stop, or two when LRXEnforcedPassivity is set: the first pass
        /// only collects c1 per point, and the second computes and stores the error terms.
        /// </summary>
        protected virtual void Perform_12TCal_Multiband_LRL
        (
        int start, int stop
        )
        {
            // The line length difference divided by Light_Speed; times 2πf it gives the expected
            // phase of the extra line, used to pick the right root.
            double a = (ll2 - ll1) / Light_Speed;
            bool US = (RefPlane == AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation.USER);

            // GL0 and GL00 build the complex vector one, 1 + 0j at every point.
            DoubleVector GL0 = (DoubleVector)new FloatVector(NPoints, 0);
            DoubleVector GL00 = new DoubleVector(NPoints, 1);

            DoubleComplex J = (DoubleComplex)(new FloatComplex(0, 1));

            DoubleComplexVector M1 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
            DoubleComplexVector M2 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);

            DoubleComplexVector one = new DoubleComplexVector(GL00, GL0);
            DoubleComplexVector O = (one - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]));

            DoubleComplexVector Kx0 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * M1) / O;
            DoubleComplexVector Ky0 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * M2) / O;
            DoubleComplexVector Lx0 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * M1) / O;
            DoubleComplexVector Ly0 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * M2) / O;
            
            M1 = (DoubleComplexVector)(sData[Line2_21] * sData[Line2_A2B2]);
            M2 = (DoubleComplexVector)(sData[Line2_12] * sData[Line2_A1B1]);
            O = (one - (DoubleComplexVector)(sData[Line2_21] * sData[Line2_12] * sData[Line2_A2B2] * sData[Line2_A1B1]));

            DoubleComplexVector Kx1 = ((DoubleComplexVector)sData[Line2_11] - (DoubleComplexVector)sData[Line2_12] * M1) / O;
            DoubleComplexVector Ky1 = ((DoubleComplexVector)sData[Line2_12] - (DoubleComplexVector)sData[Line2_11] * M2) / O;
            DoubleComplexVector Lx1 = ((DoubleComplexVector)sData[Line2_21] - (DoubleComplexVector)sData[Line2_22] * M1) / O;
            DoubleComplexVector Ly1 = ((DoubleComplexVector)sData[Line2_22] - (DoubleComplexVector)sData[Line2_21] * M2) / O;

            DoubleComplexVector gamma_local_short;
            DoubleVector beta_local_short;

            DoubleComplexVector Sxx_local, Syy_local;
            DoubleComplex one_dc = new DoubleComplex(1, 0);

            // Starts at 1 everywhere, so points outside start..stop keep 1 and count in the later
            // maximum.
            DoubleComplexVector productAttenuation = new DoubleComplexVector(NPoints, one_dc);

            // Only port x's reflect model is used, while both ports' raw reflect data are read.
            if (localShort)
            {
                // This is the "local" standard and data is the "local" data.
                gamma_local_short = (DoubleComplexVector) GetCalPhaseModel("S" + strPathPort_x, true);
                beta_local_short = GetCalBetaModel("S" + strPathPort_x, true);

                Sxx_local = (DoubleComplexVector)sData[Sx];
                Syy_local = (DoubleComplexVector)sData[Sy];
            }
            else
            {
                // This is the "local" standard and data is the "local" data.
                gamma_local_short = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
                beta_local_short = GetCalBetaModel("O"+ strPathPort_x, true);

                Sxx_local = (DoubleComplexVector)sData[Ox];
                Syy_local = (DoubleComplexVector)sData[Oy];
            }

            DoubleComplex g1, g2, g2Inv;
            // r1 holds both roots per point, r3 their negative logs, r6 the expected phase, r4 the
            // four phase errors, and r2 and r5 the chosen root and exponent.
            DoubleComplexMatrix r1 = new DoubleComplexMatrix(NPoints, 2);
            DoubleComplexVector r2 = new DoubleComplexVector(NPoints);
            DoubleComplexMatrix r3 = new DoubleComplexMatrix(NPoints, 2);
            DoubleVector r4 = new DoubleVector(4);
            DoubleComplexVector r5 = new DoubleComplexVector(NPoints);
            DoubleVector r6 = new DoubleVector(NPoints);
            DoubleComplex p;
            DoubleComplex two = new DoubleComplex(2, 0);
            DoubleComplex four = new DoubleComplex(4, 0);

            DoubleComplexMatrix l = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix lt = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix d = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix ri = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix z = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix e = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix ch = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix f = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix ei = new DoubleComplexMatrix(2, 2);
            DoubleComplex R, a1, b, c1, az, ba, bb, bc, bd, be, bf, bg, bh, bi, bj, bk, tmp;
            bool enforcePassivity = false;
            if (LRXEnforcedPassivity)
                enforcePassivity = true;

            for (int k = start; k <= stop || enforcePassivity; k++)
            {
                // At stop + 1 the first pass ends: k returns to start and the flag clears so the
                // loop then stops at stop. If the largest |c1| is 1.25, every stored value is
                // divided by 1.25; at most 1 leaves them unchanged.
                if (enforcePassivity && k == stop + 1)
                {
                    k = start;
                    enforcePassivity = false;
                    double prodAttMax = NMathFunctions.MaxAbsValue(productAttenuation);
                    if (prodAttMax > 1)
                    {
                        productAttenuation /= (DoubleComplex)prodAttMax;
                    }
                }

                // The two corrected lines give the quadratic a1·x² + R·x + b = 0, whose two roots
                // are taken by the quadratic formula.
                a1 = Ky0[k] * Lx1[k];
                R = Ly1[k] * Kx1[k] - Lx1[k] * Ky1[k] + Kx0[k] * Ly0[k] - Lx0[k] * Ky0[k];
                R = R - Ly1[k] * Kx0[k] - Ly0[k] * Kx1[k];
                b = Lx0[k] * Ky1[k];
                r1[k, 0] = (-R + NMathFunctions.Sqrt(R * R - four * a1 * b)) / (two * a1);
                r1[k, 1] = (-R - NMathFunctions.Sqrt(R * R - four * a1 * b)) / (two * a1);

                r3[k, 0] = -NMathFunctions.Log(r1[k, 0]);
                r3[k, 1] = -NMathFunctions.Log(r1[k, 1]);

                // C#'s % keeps the dividend's sign, so a negative result is shifted into [0, 2π).
                r6[k] = a * 2 * Math.PI * FreqAdj[k] % (2 * Math.PI);
                if (r6[k] < 0) r6[k] += 2 * Math.PI;

                // Entries 0 and 1 compare each root's phase directly, entries 2 and 3 the same
                // roots plus 2π. Example: expected 5.9 rad and root 1 at −0.38 rad makes r4[3] ≈
                // 0, so minin = 3 selects root 1 and adds 2πj.
                r4[0] = NMathFunctions.Abs(r6[k] - NMathFunctions.Imag(r3[k, 0]));
                r4[1] = NMathFunctions.Abs(r6[k] - NMathFunctions.Imag(r3[k, 1]));
                r4[2] = NMathFunctions.Abs(r6[k] - NMathFunctions.Imag(r3[k, 0]) - (2 * Math.PI));
                r4[3] = NMathFunctions.Abs(r6[k] - NMathFunctions.Imag(r3[k, 1]) - (2 * Math.PI));

                int minin = NMathFunctions.MinIndex(r4);    // min error
                r2[k] = r1[k, minin % 2];
                r5[k] = r3[k, minin % 2] + (minin > 1 ? 2 * Math.PI * J : (DoubleComplex)0.0);

                ba = (Kx1[k] - Kx0[k]) / (r2[k] * Lx1[k] - Lx0[k]);

                bb = Kx0[k] - ba * Lx0[k];

                be = -Ky0[k] + ba * Ly0[k];

                bg = ba * Syy_local[k] + Ky0[k] - ba * Ly0[k];

                bh = Syy_local[k] - Ly0[k] + Ky0[k] * (Ly1[k] - Ly0[k]) / (r2[k] * Ky1[k] - Ky0[k]);

                bi = bg / bh;

                bj = (Ly1[k] - Ly0[k]) / (r2[k] * Ky1[k] - Ky0[k]);

                // The port x reflect reading yields c1 = sqrt(−b/a1), which fixes c1 only up to
                // its sign.
                a1 = bi * (-Lx0[k] + (-Sxx_local[k] + Kx0[k]) * bj);

                b = Sxx_local[k] - Kx0[k] + ba * Lx0[k];

                c1 = NMathFunctions.Sqrt(-b / a1);

                p = new DoubleComplex(0, beta_local_short[k]);

                // The sign is chosen against the reflect model rotated by exp(−jβ·ll1), negated
                // for a short: if the product's phase is more than 90° from zero, c1 is negated,
                // which moves the phase by π (2.5 rad becomes about −0.64 rad).
                if (localShort)
                {
                    bk = -gamma_local_short[k] * NMathFunctions.Exp(-p * ll1) * c1;
                    bk = (DoubleComplex)NMathFunctions.Arg(bk);
                    double alpha = NMathFunctions.Abs(bk);
                    if (alpha > (Math.PI / 2))
                    {
                        c1 = -c1;
                    }
                }
                else
                {
                    bk = gamma_local_short[k] * NMathFunctions.Exp(-p * ll1) * c1;
                    bk = (DoubleComplex)NMathFunctions.Arg(bk);
                    double alpha = NMathFunctions.Abs(bk);
                    if (alpha > (Math.PI / 2))
                    {
                        c1 = -c1;
                    }
                }

                // In the first pass nothing is written to OCX.
                if (enforcePassivity)
                {
                    productAttenuation[k] = c1;
                }
                else
                {
                    // When passivity is enforced, the scaled c1 replaces c1, and since c1 is
                    // recomputed from the same data, l[0,0] becomes 1 / scale; with the scale 1.25
                    // from above, l[0,0] = 0.8.
                    if (LRXEnforcedPassivity)
                    {
                        bf = productAttenuation[k] * bi;
                    }
                    else
                    {
                        bf = c1 * bi;
                    }
                    //Retrieve the final error box. Start with the two 
                    // diagonal terms.
                    az = bj * bf;
                    bd = -bf * Lx0[k] + az * Kx0[k];
                    bc = bf * Ly0[k] - az * Ky0[k];

                    if (LRXEnforcedPassivity)
                    {
                        l[0, 0] = productAttenuation[k] / c1;
                    }
                    else
                    {
                        l[0, 0] = (DoubleComplex)1.0;
                    }
                    l[1, 1] = bf;
                    d[0, 0] = bd;
                    d[1, 1] = be;
                    lt[0, 0] = az;
                    lt[1, 1] = ba;
                    ri[0, 0] = bb;
                    ri[1, 1] = bc;

                    // e inverts l and ei inverts e back, so ch = lt·l⁻¹·l·l⁻¹·ri − d; the
                    // diagonals of z, f, e and ch give the error terms.
                    e = myMatrixInverse(l);
                    f = NMathFunctions.Product(lt, e);
                    z = NMathFunctions.Product(e, ri);
                    ei = myMatrixInverse(e);
                    ch = NMathFunctions.Product(f, ei);
                    ch = NMathFunctions.Product(ch, z);
                    ch -= d;

                    // The g factors move the reference plane: USER uses effLength from the
                    // reference band, which is exactly 0 on that band, so no rotation applies
                    // there; otherwise the band's own GLLine exponent is used.
                    if (US)
                    {
                        if (effLength.CompareTo(0.0) == 0)
                        {
                            g1 = (DoubleComplex)1.0;
                            g2 = (DoubleComplex)1.0;
                            g2Inv = (DoubleComplex)1.0;
                        }
                        else
                        {
                            p = (DoubleComplex)RotationLineModel(effLength, FreqAdj[k]);

                            g1 = NMathFunctions.Exp(p);
                            g2 = NMathFunctions.Exp(2 * p);
                            g2Inv = NMathFunctions.Exp(-2 * p);
                        }
                    }
                    else
                    {
                        p = (DoubleComplex)GLLine[k];
                        g1 = NMathFunctions.Exp(p);
                        g2 = NMathFunctions.Exp(two * p);
                        g2Inv = NMathFunctions.Exp(-two * p);
                    }

                    // Results are stored in OCX in single precision, so later terms below are
                    // computed from rounded values.
                    OCX[EDx][k] = new FloatComplex(z[0, 0].Real, z[0, 0].Imag);
                    OCX[EDy][k] = new FloatComplex(z[1, 1].Real, z[1, 1].Imag);

                    // g1 is applied once to EPxS, EPyS, ETxx and ETyy.
                    tmp = f[0, 0] * g1;
                    OCX[EPxS][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    tmp = f[1, 1] * g1;
                    OCX[EPyS][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    tmp = e[0, 0] * ch[0, 0] * g1;
                    OCX[ETxx][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    tmp = e[1, 1] * ch[1, 1] * g1;
                    OCX[ETyy][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    // The port x reciprocal reading, with EDx removed and divided by ETxx plus the
                    // residual times EPxS, gives EPyL; the port y reading likewise gives EPxL.
                    // Both must precede the transmission terms that use them.
                    tmp = g2 * (DoubleComplex)(sData[Line1_Rxx][k] - OCX[EDx][k]) / (DoubleComplex)(OCX[ETxx][k] + (sData[Line1_Rxx][k] - OCX[EDx][k]) * OCX[EPxS][k]);
                    OCX[EPyL][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    tmp = g2 * (DoubleComplex)(sData[Line1_Ryy][k] - OCX[EDy][k]) / (DoubleComplex)(OCX[ETyy][k] + (sData[Line1_Ryy][k] - OCX[EDy][k]) * OCX[EPyS][k]);
                    OCX[EPxL][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    // g2Inv cancels the g2 already inside EPyL and EPxL, so the product carries
                    // only the plane shift of EPxS or EPyS.
                    tmp = g1 * (DoubleComplex)sData[Line1_Ryx][k] * (one[k] - (DoubleComplex)(OCX[EPxS][k] * OCX[EPyL][k]) * g2Inv);
                    OCX[ETyx][k] = new FloatComplex(tmp.Real, tmp.Imag);

                    tmp = g1 * (DoubleComplex)sData[Line1_Rxy][k] * (one[k] - (DoubleComplex)(OCX[EPxL][k] * OCX[EPyS][k]) * g2Inv);
                    OCX[ETxy][k] = new FloatComplex(tmp.Real, tmp.Imag);
                }
            }
            return;
        }
    }
}
