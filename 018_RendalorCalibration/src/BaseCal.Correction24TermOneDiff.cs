/*
 * Applies a per-point three-port error correction for one mixed-mode port-pair selection to a
 * range of raw points, and writes nine corrected values per point into the Saac to Sccc arrays.
 * For each point, get_imap turns the raw index into the index used by the OCX error-term tables.
 * The tracking and match terms are then fetched through the calc helpers, with port pairs chosen
 * by CalPort. The raw data is normalised by tracking, optionally after subtracting the isolation
 * terms, and then match-corrected. The intermediate a and b values are class members rather than
 * locals, and calculate_determinant3x3 receives only a selector, so all of them are assigned
 * before any determinant is taken.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;


namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region RF_24T_1Diff
        /// <summary>
        /// The range is srtindex up to but not including srtindex + npoints, so an npoints of 0 or
        /// less processes nothing. mm1 is passed unchanged as both of the last two arguments of
        /// every tracking and match helper call.
        /// </summary>
        private void RF_24T_1Diff(int srtindex, int npoints, MTEnum.MixedModePortPairEnum mm1)
        {

            // In a FreqMM sweep the whole range is handed to RF_24T_1Diff_TMSWithMFGC and the
            // method returns at once, so none of the correction below runs for that sweep type.
            if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.FreqMM)
            {
                RF_24T_1Diff_TMSWithMFGC(srtindex, npoints, mm1);
                return;
            }

            // Holds the error-table index of the current point and is reassigned at the start of
            // every iteration.
            int omap = 0;
            // This is the exclusive end of the range: for srtindex 10 and npoints 5 it is 15, so
            // points 10 to 14 are corrected.
            int endpt = srtindex + npoints;
            // Tracking terms start at 1 and the match terms below start at 0. If CalPort matches
            // none of the four branches, the off-diagonal raw values are therefore divided by 1
            // and add nothing to b. Each branch overwrites all twelve on every point.
            FloatComplex del_ETxy13oMM = new FloatComplex(1, 0);
            FloatComplex del_ETxy23oMM = new FloatComplex(1, 0);
            FloatComplex del_ETxy14oMM = new FloatComplex(1, 0);

            FloatComplex del_ETyx13oMM = new FloatComplex(1, 0);
            FloatComplex del_ETyx23oMM = new FloatComplex(1, 0);
            FloatComplex del_ETyx14oMM = new FloatComplex(1, 0);

            FloatComplex del_Epxy13oMM = new FloatComplex(0, 0);
            FloatComplex del_Epxy23oMM = new FloatComplex(0, 0);
            FloatComplex del_Epxy14oMM = new FloatComplex(0, 0);

            FloatComplex del_Epyx13oMM = new FloatComplex(0, 0);
            FloatComplex del_Epyx23oMM = new FloatComplex(0, 0);
            FloatComplex del_Epyx14oMM = new FloatComplex(0, 0);


            // Raw and corrected arrays are indexed by n directly, while every OCX error term is
            // indexed by omap.
            for (int n = srtindex; n < endpt; n++)
            {
                // get_imap maps the raw point index to the error-term index, so the raw and
                // error-table positions can differ.
                omap = get_imap(n);


                // Each branch fills the same three slots from the three port pairs of its port
                // set. The 13 slot takes the pair of the first two ports, 14 the first and third,
                // and 23 the second and third. The xy terms always come from the Rev helpers and
                // the yx terms from the Fwd helpers.
                if (CalPort == MTEnum.CalPort.Calport123)
                {
                    //------T signal path errors--------/ 
                    del_ETxy13oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);

                    // In this branch and the Calport124 branch, the pair of ports 1 and 2 is
                    // requested as Calport12b. Every other pair passes the CalPort value whose
                    // digits match its PortPair value.
                    del_ETxy14oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);

                    del_ETyx13oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);


                    del_ETxy23oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);


                    del_ETyx14oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);

                    del_ETyx23oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);


                    //------Ep signal path errors--------/ 

                    del_Epxy13oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);
                    del_Epxy14oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);
                    del_Epyx13oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);
                    del_Epxy23oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);
                    del_Epyx14oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);
                    del_Epyx23oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);

                }
                else if (CalPort == MTEnum.CalPort.Calport124)
                {
                    //------T signal path errors--------/ 
                    del_ETxy13oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);
                    // Port 4 takes the place of port 3, so the 14 and 23 slots use pairs 14 and
                    // 24.
                    del_ETxy14oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_ETyx13oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);

                    del_ETxy23oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_ETyx14oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_ETyx23oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);

                    //------Ep signal path errors--------/ 
                    del_Epxy13oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);
                    del_Epxy14oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_Epyx13oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport12b, MTEnum.MixedModePortPairEnum.PortPair12, mm1, mm1);
                    del_Epxy23oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_Epyx14oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_Epyx23oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                }
                else if (CalPort == MTEnum.CalPort.Calport234)
                {
                    //------T signal path errors--------/ 
                    del_ETxy13oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);
                    // With ports 2, 3 and 4, the 13 slot holds the pair 23 terms, the 14 slot pair
                    // 24 and the 23 slot pair 34.
                    del_ETxy14oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_ETyx13oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);

                    del_ETxy23oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                    del_ETyx14oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_ETyx23oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                    //------Ep signal path errors--------/ 
                    del_Epxy13oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);
                    del_Epxy14oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_Epyx13oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport23, MTEnum.MixedModePortPairEnum.PortPair23, mm1, mm1);
                    del_Epxy23oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                    del_Epyx14oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport24, MTEnum.MixedModePortPairEnum.PortPair24, mm1, mm1);
                    del_Epyx23oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);

                }
                else if (CalPort == MTEnum.CalPort.Calport134)
                {
                    //------T signal path errors--------/ 
                    del_ETxy13oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);
                    // With ports 1, 3 and 4, the slots take pairs 13, 14 and 34 in that order.
                    del_ETxy14oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_ETyx13oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);

                    del_ETxy23oMM = calcETxyTMSRev(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                    del_ETyx14oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_ETyx23oMM = calcETyxTMSFwd(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);

                    //------Ep signal path errors--------/ 
                    del_Epxy13oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);
                    del_Epxy14oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_Epyx13oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport13, MTEnum.MixedModePortPairEnum.PortPair13, mm1, mm1);
                    del_Epxy23oMM = calcEpxyLTMSRev(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                    del_Epyx14oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport14, MTEnum.MixedModePortPairEnum.PortPair14, mm1, mm1);
                    del_Epyx23oMM = calcEpyxLTMSFwd(omap, MTEnum.CalPort.Calport34, MTEnum.MixedModePortPairEnum.PortPair34, mm1, mm1);
                }



                // IncludeIsolation only decides whether the OCX EX terms are subtracted from the
                // off-diagonal raw values before tracking division; the diagonal formulas are the
                // same in both branches.
                if (IncludeIsolation)
                {
                    //R = isolation_correction(S)
                    a11 = (Saar[n] - OCX[EDa][omap]) / OCX[ETaa][omap];  //The a matrix's are the isolation corrected values
                    // Each off-diagonal value is divided by the slot for its row and column: a12
                    // and a21 use the 13 slot (xy and yx), a13 and a31 the 14 slot, and a23 and
                    // a32 the 23 slot. Example: raw 0.5, EX term 0.1 and tracking 2 give a12 =
                    // (0.5 - 0.1) / 2 = 0.2.
                    a12 = (Sabr[n] - OCX[EXab][omap]) / del_ETxy13oMM;   // del_ET/del_Ep depend upon the Transmission
                    a13 = (Sacr[n] - OCX[EXac][omap]) / del_ETxy14oMM;   // line used in the measurement
                    a21 = (Sbar[n] - OCX[EXba][omap]) / del_ETyx13oMM;   // so the path is taken to this dependency
                    a22 = (Sbbr[n] - OCX[EDb][omap]) / OCX[ETbb][omap];
                    a23 = (Sbcr[n] - OCX[EXbc][omap]) / del_ETxy23oMM;
                    a31 = (Scar[n] - OCX[EXca][omap]) / del_ETyx14oMM;
                    a32 = (Scbr[n] - OCX[EXcb][omap]) / del_ETyx23oMM;
                    a33 = (Sccr[n] - OCX[EDc][omap]) / OCX[ETcc][omap];
                }
                else
                {
                    //R = Matrix corrected for Mismatch and tracking
                    a11 = (Saar[n] - OCX[EDa][omap]) / OCX[ETaa][omap];  //The a matrix's are the mismatch corrected values
                    // Without isolation, the off-diagonal raw values are divided by tracking as
                    // they are, so raw 0.5 with tracking 2 gives 0.25.
                    a12 = Sabr[n] / del_ETxy13oMM;   // which are dependent upon the Transmission
                    a13 = Sacr[n] / del_ETxy14oMM;   // Tracking terms...
                    a21 = Sbar[n] / del_ETyx13oMM;
                    a22 = (Sbbr[n] - OCX[EDb][omap]) / OCX[ETbb][omap];
                    a23 = Sbcr[n] / del_ETxy23oMM;
                    a31 = Scar[n] / del_ETyx14oMM;
                    a32 = Scbr[n] / del_ETyx23oMM;
                    a33 = (Sccr[n] - OCX[EDc][omap]) / OCX[ETcc][omap];
                }


                // T= Isolation plus Match Corrected Matrix
                //T = ( I + [EPs] * R )  ^ -1  *  R
                b11 = (a11 * OCX[EPaS][omap]) + 1;
                // Off-diagonal b values multiply each a value by the match term of the same slot,
                // using xy above the diagonal and yx below it. The diagonals use the OCX EPaS,
                // EPbS or EPcS entry times a, plus 1. With all match terms zero, b is therefore
                // the identity.
                b12 = del_Epxy13oMM * a12;
                b13 = del_Epxy14oMM * a13;
                b21 = del_Epyx13oMM * a21;
                b22 = (a22 * (OCX[EPbS][omap])) + 1;
                b23 = del_Epxy23oMM * a23;
                b31 = del_Epyx14oMM * a31;
                b32 = del_Epyx23oMM * a32;
                b33 = (a33 * OCX[EPcS][omap]) + 1;

                // No matrix is passed, only a selector, and the a and b members for point n are
                // all assigned above before this first call, so that order must be kept. The
                // result for selector 0 is the shared divisor d.
                d = calculate_determinant3x3(0);

                // Each of the nine other selectors yields the numerator for one corrected value,
                // d11 for Saac through d33 for Sccc, following the row and column digits of the
                // names.
                d11 = calculate_determinant3x3(EX12);
                d12 = calculate_determinant3x3(ED3);
                d13 = calculate_determinant3x3(ET31);
                d21 = calculate_determinant3x3(EX32);
                d22 = calculate_determinant3x3(EX13);
                d23 = calculate_determinant3x3(EX23);
                d31 = calculate_determinant3x3(ET44);
                d32 = calculate_determinant3x3(EP4L);
                d33 = calculate_determinant3x3(EP4S);

                // Each corrected value is its numerator over the same d, written at raw index n.
                // For example, d11 = 3 and d = 1.5 give Saac[n] = 2.
                Saac[n] = d11 / d;
                Sabc[n] = d12 / d;
                Sacc[n] = d13 / d;
                Sbac[n] = d21 / d;
                Sbbc[n] = d22 / d;
                Sbcc[n] = d23 / d;
                Scac[n] = d31 / d;
                Scbc[n] = d32 / d;
                Sccc[n] = d33 / d;
            }
        }
        #endregion
    }
}
