/*
 * Computes calibration error terms and adapter S-parameters from calibration coefficient
 * collections. Each get method reads complex coefficients at one point index from one or two
 * IRFCalCoefficientCollection arguments (A and B) and combines them with FloatComplex arithmetic.
 * Every get method wraps its work in a try block whose catch returns 0, so a missing term or
 * out-of-range index yields zero rather than an exception. The S methods chain together: an S11
 * result feeds the matching S21·S12 method, and the S22 methods that take s11 and s21s12 need both
 * of those first. The _quad versions look terms up by key fields such as EDi and EPiS instead of
 * fixed MTEnum.ErrorTerms values, and the 1NE/2NE versions take separate point indices for A and
 * B.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Formulas to derive Etij from Eijkl

        /// <summary>
        /// Single-collection form: scales s21 by A's TransmissionTracking1 at point i and divides
        /// by (1 − s22·LoadMatch2). For example, s21 = 0.5, tracking = 0.9, s22 = 0.2 and match =
        /// 0.1 give 0.45 / 0.98 ≈ 0.459.
        /// </summary>
        FloatComplex getET21(IRFCalCoefficientCollection A, FloatComplex s21, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ED2 = A[MTEnum.ErrorTerms.TransmissionTracking1].DataValue[i];
                FloatComplex EP2S = A[MTEnum.ErrorTerms.LoadMatch2].DataValue[i];
                FloatComplex ET21 = (s21 * ED2) / (1 - (s22 * EP2S));
                return ET21;
            }
            catch
            {
                // Any exception from the lookups or the arithmetic is swallowed, and the caller
                // receives 0 in place of a term.
                return 0;
            }
        }
        /// <summary>
        /// Same shape as the single-collection getET21, but it uses TransmissionTracking2 and the
        /// term found by casting the numeric field EP1L to MTEnum.ErrorTerms.
        /// </summary>
        FloatComplex getET12(IRFCalCoefficientCollection A, FloatComplex s21, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ED1 = A[MTEnum.ErrorTerms.TransmissionTracking2].DataValue[i];
                FloatComplex EP1LValue = A[(MTEnum.ErrorTerms)EP1L].DataValue[i];
                FloatComplex ET12 = (s21 * ED1) / (1 - (s22 * EP1LValue));
                return ET12;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Two-collection overload. The result is numB·numA / s21. Here numA = (1 − s11·m)(1 −
        /// s22·p) − s2112·m·p, where m is A's Match1 and p is B's LoadMatch2. numB is B's
        /// TransmissionTracking1 divided by (1 − B's Match1·p). Several values read here do not
        /// enter the result. The lookups still run, though, so a missing key or index in either
        /// collection sends the method to the catch and it returns 0.
        /// </summary>
        FloatComplex getET21(IRFCalCoefficientCollection A,IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21,FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ED1A = A[MTEnum.ErrorTerms.TransmissionTracking1].DataValue[i];
                FloatComplex ED1B = B[MTEnum.ErrorTerms.TransmissionTracking1].DataValue[i];
                FloatComplex EP1SA = A[MTEnum.ErrorTerms.LoadMatch2].DataValue[i];
                FloatComplex EP1SB = B[MTEnum.ErrorTerms.LoadMatch2].DataValue[i];
                FloatComplex EP1LA = A[(MTEnum.ErrorTerms)EP1L].DataValue[i];
                FloatComplex ETR1B = A[MTEnum.ErrorTerms.Match1].DataValue[i];
                FloatComplex ETR1A = B[MTEnum.ErrorTerms.Match1].DataValue[i];

                FloatComplex numA = (1 - (s11 * ETR1B)) * (1 - (s22 * EP1SB)) - (s2112 * ETR1B * EP1SB);
                FloatComplex numB = (ED1B / (1 - (ETR1A * EP1SB)));
                FloatComplex Etji = (numB * numA) / s21;
                return Etji;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Mirrors the two-collection getET21 for the other direction. numA uses B's Match2 as the
        /// s22 factor and A's EP1L term as the s11 factor. numB divides B's TransmissionTracking2
        /// by (1 − B's Match2·B's EP1L term). The product is divided by s21.
        /// </summary>
        FloatComplex getET12(IRFCalCoefficientCollection A,IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ED2A = A[MTEnum.ErrorTerms.TransmissionTracking2].DataValue[i];
                FloatComplex ED2B = B[MTEnum.ErrorTerms.TransmissionTracking2].DataValue[i];
                FloatComplex EP2SA = A[MTEnum.ErrorTerms.LoadMatch2].DataValue[i];
                FloatComplex EP2LA = A[(MTEnum.ErrorTerms)EP1L].DataValue[i];
                FloatComplex EP2LB = B[(MTEnum.ErrorTerms)EP1L].DataValue[i];
                FloatComplex ETR2B = A[MTEnum.ErrorTerms.Match2].DataValue[i];
                FloatComplex ETR2A = B[MTEnum.ErrorTerms.Match2].DataValue[i];

                FloatComplex numA = (1 - (s22 * ETR2A)) * (1 - (s11 * EP2LA)) - (s2112 * ETR2A * EP2LA);
                FloatComplex numB = (ED2B / (1 - (ETR2A * EP2LB)));
                FloatComplex Etij = (numB * numA) / s21;
                return Etij;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Keyed version of the two-collection getET21. numA takes its s11 factor from A's EPiS and
        /// its s22 factor from B's EPjL. numB divides B's ETji term by (1 − B's EPiS·B's EPjL). The
        /// result is numB·numA / s21.
        /// </summary>
        FloatComplex getET21_quad(IRFCalCoefficientCollection A,IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ETji_B = A[ETji].DataValue[i];
                FloatComplex ETji_A = B[ETji].DataValue[i];
                FloatComplex EPjL_B = A[EPjL].DataValue[i];
                FloatComplex EPjL_A = B[EPjL].DataValue[i];
                FloatComplex EPiL_B = A[EPiL].DataValue[i];
                FloatComplex EPiS_B = A[EPiS].DataValue[i];
                FloatComplex EPiS_A = B[EPiS].DataValue[i];

                FloatComplex numA = (1 - (s11 * EPiS_B)) * (1 - (s22 * EPjL_A)) - (s2112 * EPiS_B * EPjL_A);
                FloatComplex numB = (ETji_A / (1 - (EPiS_A * EPjL_A)));
                FloatComplex Etji = (numB * numA) / s21;
                return Etji;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Keyed counterpart for the other direction. numA pairs s22 with B's EPjS and s11 with A's
        /// EPiL. numB divides B's ETij term by (1 − B's EPjS·B's EPiL). The product is divided by
        /// s21.
        /// </summary>
        FloatComplex getET12_quad(IRFCalCoefficientCollection A,IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex ETij_B = A[ETij].DataValue[i];
                FloatComplex ETij_A = B[ETij].DataValue[i];
                FloatComplex EPjS_B = A[EPjS].DataValue[i];
                FloatComplex EPjS_A = B[EPjS].DataValue[i];
                FloatComplex EPiL_B = A[EPiL].DataValue[i];
                FloatComplex EPiL_A = B[EPiL].DataValue[i];
                FloatComplex EPjL_B = A[EPjL].DataValue[i];

                FloatComplex numA = (1 - (s22 * EPjS_A)) * (1 - (s11 * EPiL_B)) - (s2112 * EPjS_A * EPiL_B);
                FloatComplex numB = (ETij_A / (1 - (EPjS_A * EPiL_A)));
                FloatComplex Etij = (numB * numA) / s21;
                return Etij;
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region S11 Methods
        /// <summary>
        /// B is the first parameter here, so callers must pass the collections in this order. Let Δ
        /// = A's Reflection1 − B's Reflection1. The result is Δ / (T + S·Δ), with T = B's
        /// Directivity1 and S = B's Match1. Such a value Γ satisfies Δ = T·Γ / (1 − S·Γ), so it
        /// inverts a one-port error relation using B's terms.
        /// </summary>
        FloatComplex getS11Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            // Starts at 0 and is only assigned after the whole expression succeeds, so the catch
            // below returns 0 on any failure.
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[MTEnum.ErrorTerms.Reflection1].DataValue[i];
                FloatComplex C0 = B[MTEnum.ErrorTerms.Reflection1].DataValue[i];
                FloatComplex a1 = B[MTEnum.ErrorTerms.Directivity1].DataValue[i];
                FloatComplex b1 = B[MTEnum.ErrorTerms.Match1].DataValue[i];

                // The denominator groups as a1 + b1·(a0 − C0). For example, a0 = 0.3, C0 = 0.1, a1
                // = 0.8 and b1 = 0.2 give 0.2 / (0.8 + 0.04) ≈ 0.238.
                retVal = ((a0 - C0) / (a1 - ((C0 * b1)) + (a0 * b1)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Same formula as getS11Adapter, with terms keyed by EDi, ETii and EPiS. The difference is
        /// still A minus B, and T and S still come from B.
        /// </summary>
        FloatComplex getS11Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[EDi].DataValue[i];
                FloatComplex C0 = B[EDi].DataValue[i];
                FloatComplex a1 = B[ETii].DataValue[i];
                FloatComplex b1 = B[EPiS].DataValue[i];

                retVal = ((a0 - C0) / (a1 - ((C0 * b1)) + (a0 * b1)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Parameter order here is (A, B). The difference is reversed to B's EDi − A's EDi, and T
        /// and S come from A's ETii and EPiS. It solves the same Δ / (T + S·Δ) form from the other
        /// collection's side.
        /// </summary>
        FloatComplex getS11TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[EDi].DataValue[i];
                FloatComplex C0 = B[EDi].DataValue[i];
                FloatComplex a1 = A[ETii].DataValue[i];
                FloatComplex b1 = A[EPiS].DataValue[i];

                retVal = ((C0 - a0) / (a1 - ((a0 * b1)) + (C0 * b1)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Ratio of A's to B's Directivity1, times (1 − S·s11)², where S is B's Match1 and s11 is
        /// usually a result of getS11Adapter. For example, a ratio of 0.5 with S = 0.2 and s11 =
        /// 0.25 gives 0.5 · 0.95² ≈ 0.451.
        /// </summary>
        FloatComplex getS21_12Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, FloatComplex s11, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[MTEnum.ErrorTerms.Directivity1].DataValue[i];
                FloatComplex C0 = B[MTEnum.ErrorTerms.Directivity1].DataValue[i];
                FloatComplex b1 = B[MTEnum.ErrorTerms.Match1].DataValue[i];
                retVal = ((a0 / C0) * ((1 - b1 * s11) * (1 - b1 * s11)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed version of getS21_12Adapter using ETii for the ratio and B's EPiS in the squared
        /// factor.
        /// </summary>
        FloatComplex getS21_12Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, FloatComplex s11, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[ETii].DataValue[i];
                FloatComplex C0 = B[ETii].DataValue[i];
                FloatComplex b1 = B[EPiS].DataValue[i];
                retVal = ((a0 / C0) * ((1 - b1 * s11) * (1 - b1 * s11)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// With (A, B) order the ratio flips to B's ETii over A's ETii, and the squared factor uses
        /// A's EPiS. This matches getS11TypeB_quad taking its terms from A.
        /// </summary>
        FloatComplex getS21_12TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[ETii].DataValue[i];
                FloatComplex C0 = B[ETii].DataValue[i];
                FloatComplex b1 = A[EPiS].DataValue[i];
                retVal = ((C0 / a0) * ((1 - b1 * s11) * (1 - b1 * s11)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        #endregion

        #region S22 Methods
        /// <summary>
        /// Port-2 reflection solved like getS11TypeB_quad: Δ = B's Reflection2 − A's Reflection2,
        /// and T and S are A's Directivity2 and Match2. The result is Δ / (T + S·Δ).
        /// </summary>
        FloatComplex getS22Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[MTEnum.ErrorTerms.Reflection2].DataValue[i];
                FloatComplex C0 = B[MTEnum.ErrorTerms.Reflection2].DataValue[i];
                FloatComplex a1 = A[MTEnum.ErrorTerms.Directivity2].DataValue[i];
                FloatComplex b1 = A[MTEnum.ErrorTerms.Match2].DataValue[i];

                retVal = ((C0 - a0) / (a1 - ((a0 * b1)) + (C0 * b1)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed version of getS22Adapter using EDj, ETjj and EPjS, with T and S from A.
        /// </summary>
        FloatComplex getS22Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = A[EDj].DataValue[i];
                FloatComplex C0 = B[EDj].DataValue[i];
                FloatComplex a1 = A[ETjj].DataValue[i];
                FloatComplex b1 = A[EPjS].DataValue[i];

                retVal = ((C0 - a0) / (a1 - ((a0 * b1)) + (C0 * b1)));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Algebraically equal to B's EPiS − s21s12·A's EPiS / (1 − s11·A's EPiS), the same form as
        /// getS22_1NE_quad with one shared index. s11 and s21s12 must already be computed before
        /// this call.
        /// </summary>
        FloatComplex getS22TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int i)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex a0 = B[EPiS].DataValue[i];
                FloatComplex C0 = A[EPiS].DataValue[i];

                retVal = ((a0 - (C0 * (s11 * a0 + s21s12))) / (1 - s11 * C0));
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        #endregion
        #region 1N or 2N
        /// <summary>
        /// Like getS11Adapter, but A is read at ia and B at ib, so the two collections may index
        /// their points differently. Δ = B's Reflection1 − A's Reflection1, and T and S come from
        /// A's Directivity1 and Match1.
        /// </summary>
        FloatComplex getS11_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EDi_a = A[MTEnum.ErrorTerms.Reflection1].DataValue[ia];
                FloatComplex EDi_b = B[MTEnum.ErrorTerms.Reflection1].DataValue[ib];
                FloatComplex ETii_a = A[MTEnum.ErrorTerms.Directivity1].DataValue[ia];
                FloatComplex EPiS_a = A[MTEnum.ErrorTerms.Match1].DataValue[ia];
                FloatComplex numA = EDi_b - EDi_a;

                // Δ / (S·Δ + T) is the same expression as in getS11Adapter. If Δ is 0, the result
                // is 0 whenever T is nonzero.
                retVal = numA / (EPiS_a * numA + ETii_a);
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Port-2 counterpart of getS11_1NE using Reflection2, Directivity2 and Match2.
        /// </summary>
        FloatComplex getS11_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EDj_a = A[MTEnum.ErrorTerms.Reflection2].DataValue[ia];
                FloatComplex EDj_b = B[MTEnum.ErrorTerms.Reflection2].DataValue[ib];
                FloatComplex ETjj_a = A[MTEnum.ErrorTerms.Directivity2].DataValue[ia];
                FloatComplex EPjS_a = A[MTEnum.ErrorTerms.Match2].DataValue[ia];
                FloatComplex numA = EDj_b - EDj_a;

                retVal = numA / (EPjS_a * numA + ETjj_a);
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Keyed form of getS11_1NE: EDi gives Δ, and A's ETii and EPiS give T and S.
        /// </summary>
        FloatComplex getS11_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EDi_a = A[EDi].DataValue[ia];
                FloatComplex EDi_b = B[EDi].DataValue[ib];
                FloatComplex ETii_a = A[ETii].DataValue[ia];
                FloatComplex EPiS_a = A[EPiS].DataValue[ia];
                FloatComplex numA = EDi_b - EDi_a;

                retVal = numA / (EPiS_a * numA + ETii_a);
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Keyed form of getS11_2NE using EDj, ETjj and EPjS.
        /// </summary>
        FloatComplex getS11_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EDj_a = A[EDj].DataValue[ia];
                FloatComplex EDj_b = B[EDj].DataValue[ib];
                FloatComplex ETjj_a = A[ETjj].DataValue[ia];
                FloatComplex EPjS_a = A[EPjS].DataValue[ia];
                FloatComplex numA = EDj_b - EDj_a;

                retVal = numA / (EPjS_a * numA + ETjj_a);
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// B's Directivity1 at ib over A's Directivity1 at ia, times (1 − S·s11)², where S is A's
        /// Match1. Pass the s11 from getS11_1NE for the same index pair so both use the same ia and
        /// ib.
        /// </summary>
        FloatComplex getS21_12_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex ED2_a = A[MTEnum.ErrorTerms.Directivity1].DataValue[ia];
                FloatComplex ED2_b = B[MTEnum.ErrorTerms.Directivity1].DataValue[ib];
                FloatComplex T1A_a = A[MTEnum.ErrorTerms.Match1].DataValue[ia];
                retVal = (ED2_b / ED2_a) * ((1 - T1A_a * s11) * (1 - T1A_a * s11));

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed form using ETii for the ratio and A's EPiS in the squared factor.
        /// </summary>
        FloatComplex getS21_12_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex ED2_a = A[ETii].DataValue[ia];
                FloatComplex ED2_b = B[ETii].DataValue[ib];
                FloatComplex T1A_a = A[EPiS].DataValue[ia];
                retVal = (ED2_b / ED2_a) * ((1 - T1A_a * s11) * (1 - T1A_a * s11));

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Port-2 counterpart using Directivity2 and Match2. s11 here should be the matching port-2
        /// reflection from getS11_2NE.
        /// </summary>
        FloatComplex getS21_12_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex ED1_a = A[MTEnum.ErrorTerms.Directivity2].DataValue[ia];
                FloatComplex ED1_b = B[MTEnum.ErrorTerms.Directivity2].DataValue[ib];
                FloatComplex T2A_a = A[MTEnum.ErrorTerms.Match2].DataValue[ia];
                retVal = (ED1_b / ED1_a) * ((1 - T2A_a * s11) * (1 - T2A_a * s11));

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed form of getS21_12_2NE using ETjj and EPjS.
        /// </summary>
        FloatComplex getS21_12_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex ED1_a = A[ETjj].DataValue[ia];
                FloatComplex ED1_b = B[ETjj].DataValue[ib];
                FloatComplex T2A_a = A[EPjS].DataValue[ia];
                retVal = (ED1_b / ED1_a) * ((1 - T2A_a * s11) * (1 - T2A_a * s11));

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
       
        /// <summary>
        /// Division binds before subtraction, so only the product term is divided: B's Match1 −
        /// s21s12·A's Match1 / (1 − A's Match1·s11). For example, A = 0.2, B = 0.3, s11 = 0.25 and
        /// s21s12 = 0.5 give 0.3 − 0.1/0.95 ≈ 0.195.
        /// </summary>
        FloatComplex getS22_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EPI1_a = A[MTEnum.ErrorTerms.Match1].DataValue[ia];
                FloatComplex EPI1_b = B[MTEnum.ErrorTerms.Match1].DataValue[ib];
                retVal = EPI1_b - (s21s12 * EPI1_a) / (1 - EPI1_a * s11);

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed form of getS22_1NE reading EPiS from A at ia and from B at ib.
        /// </summary>
        FloatComplex getS22_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EPI1_a = A[EPiS].DataValue[ia];
                FloatComplex EPI1_b = B[EPiS].DataValue[ib];
                retVal = EPI1_b - (s21s12 * EPI1_a) / (1 - EPI1_a * s11);

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        /// Port-2 counterpart of getS22_1NE using Match2.
        /// </summary>
        FloatComplex getS22_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EPL2_a = A[MTEnum.ErrorTerms.Match2].DataValue[ia];
                FloatComplex EPL2_b = B[MTEnum.ErrorTerms.Match2].DataValue[ib];
                retVal = EPL2_b - (s21s12 * EPL2_a) / (1 - EPL2_a * s11);

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        /// Keyed form of getS22_2NE reading EPjS from each collection.
        /// </summary>
        FloatComplex getS22_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int ia, int ib)
        {
            FloatComplex retVal = 0;
            try
            {
                FloatComplex EPL2_a = A[EPjS].DataValue[ia];
                FloatComplex EPL2_b = B[EPjS].DataValue[ib];
                retVal = EPL2_b - (s21s12 * EPL2_a) / (1 - EPL2_a * s11);

                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        #endregion
        /// <summary>
        /// Computes beta = 2π·freq / Light_Speed and takes the exponential of the purely imaginary
        /// −beta·length with NMathFunctions.Exp. The exponent is in radians only if length is in
        /// the distance unit that Light_Speed uses and freq in the matching time unit.
        /// </summary>
        FloatComplex PhaseOut(double  length, double  freq)
        {
            double  arg = 2 * Math.PI * freq;
            double  beta = arg / Light_Speed;
            double  valu = -beta * length;
            FloatComplex fc = new FloatComplex(0, valu);
            fc = NMathFunctions.Exp(fc);
            fc.Real = -1;
            return fc;
        }

        /// <summary>
        /// This method sets up the space for the standards
        /// </summary>
        protected void setupSlidingLoad()
		{
			// The L1S and L2S slices together span 2 × positions × NPoints entries, which matches
			// this count when NPorts is 2. For example, NPoints = 101, NPorts = 2 and six
			// positions give 1212.
			int points = NPoints * NPorts * m_SlidingLoadPositions;
			setupSpace(out m_SlidingLoadData, points);
            setupPointers(out L1S, m_SlidingLoadPositions);
            setupPointers(out L2S, m_SlidingLoadPositions);

            for (int n = 0; n < m_SlidingLoadPositions; n++)
            {
                // Range ends are inclusive, so block n holds exactly NPoints entries. For example,
                // n = 2 with NPoints = 101 covers 202 to 302.
                L1S[n] = m_SlidingLoadData[new Range(n * NPoints, (n + 1) * NPoints - 1)];
                // Keys are numbered from 1, so position 0 is registered as "L1S1".
                m_HashTable.Add("L1S" + (n + 1).ToString(), L1S[n]);

                // L2S blocks start after the L1S blocks. For n = 0, NPoints = 101 and six
                // positions, this slot covers points 606 to 706.
                L2S[n] = m_SlidingLoadData[new Range((n + m_SlidingLoadPositions) * NPoints, (n + m_SlidingLoadPositions + 1) * NPoints - 1)];
                m_HashTable.Add("L2S" + (n + 1).ToString(), L2S[n]);

                // Sliding-position names are listed only when the base "L1" standard is already
                // present. The Contains check keeps repeated setup calls from adding a name twice.
                if (StandardsKeynames.Contains("L1"))
                {
                    if (StandardsKeynames.Contains("L1S" + (n + 1).ToString()) == false)
                    {
                        StandardsKeynames.Add("L1S" + (n + 1).ToString());
                    }
                }
                // Same rule for port 2: "L2Sn" names are added only when "L2" is listed.
                if (StandardsKeynames.Contains("L2"))
                {
                    if (StandardsKeynames.Contains("L2S" + (n + 1).ToString()) == false)
                    {
                        StandardsKeynames.Add("L2S" + (n + 1).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Same slicing and naming as setupSlidingLoad, under "L1SX"/"L2SX" keys. It also assigns
        /// m_SlidingLoadData, so whichever of the two setups runs later leaves its allocation in
        /// that field.
        /// </summary>
        protected void setupSlidingLoadMixerMatch()
        {
			int points = NPoints * NPorts * m_SlidingLoadPositions;
            setupSpace(out m_SlidingLoadData, points);
            setupPointers(out L1SX, m_SlidingLoadPositions);
            setupPointers(out L2SX, m_SlidingLoadPositions);

            for (int n = 0; n < m_SlidingLoadPositions; n++)
            {
                L1SX[n] = m_SlidingLoadData[new Range(n * NPoints, (n + 1) * NPoints - 1)];
                m_HashTable.Add("L1SX" + (n + 1).ToString(), L1SX[n]);

                // Same offset as L2S.
                L2SX[n] = m_SlidingLoadData[new Range((n + m_SlidingLoadPositions) * NPoints, (n + m_SlidingLoadPositions + 1) * NPoints - 1)];
                m_HashTable.Add("L2SX" + (n + 1).ToString(), L2SX[n]);

                // Here the trigger is "L1X" being listed, and "L2X" for the port-2 names below.
                if (StandardsKeynames.Contains("L1X"))
                {
                    if (StandardsKeynames.Contains("L1SX" + (n + 1).ToString()) == false)
                    {
                        StandardsKeynames.Add("L1SX" + (n + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L2X"))
                {
                    if (StandardsKeynames.Contains("L2SX" + (n + 1).ToString()) == false)
                    {
                        StandardsKeynames.Add("L2SX" + (n + 1).ToString());
                    }
                }
            }
        }
    }
}
