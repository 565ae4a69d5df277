using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using System.Xml.Serialization;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        private void Deemb_common_orig(List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b,
            List<FloatComplex> s11c, List<FloatComplex> s12c, List<FloatComplex> s21c, List<FloatComplex> s22c)
        {
            try
            {
                FloatComplex a_b;//part of common term between A and B
                FloatComplex b_b;//part of common term between A and B
                FloatComplex a_c;//part of common term between B and C
                FloatComplex b_c;//part of common term between B and C
                FloatComplex e;//Error Term denominator
                FloatComplex f;//Error Term denominator
                int index;

                // Each point is updated in place, so OCX, both fixtures' S-parameter lists and
                // NPoints must share one frequency grid; every list needs at least NPoints
                // entries.
                for (int i = 0; i < NPoints; ++i)
                {
                    index = i;
                    a_b = OCX[0][index] * OCX[1][index] - OCX[2][index];
                    b_b = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    e = 1F - OCX[1][index] * s11b[i];
                    // OCX[0] must be rewritten before OCX[1], because a_b and e were taken from
                    // the old OCX[0] and OCX[1] values, and this line reads only those saved
                    // values.
                    OCX[0][index] = (OCX[0][index] - a_b * s11b[i]) / e;
                    OCX[1][index] = (s22b[i] - b_b * OCX[1][index]) / e;
                    OCX[2][index] = (s21b[i] * s12b[i] * OCX[2][index]) / (e * e);
                    // This reads OCX[1] after line 37 has replaced it, and it reads OCX[4] before
                    // line 40 replaces it. Moving any of lines 37 to 40 changes the result.
                    OCX[3][index] = (s21c[i] * s21b[i] * OCX[3][index]) / ((1f - s11b[i] * OCX[1][index]) * (1f - s22c[i] * OCX[4][index]));
                    OCX[4][index] = s11c[i] + (s21c[i] * s12c[i] * OCX[4][index]) / (1f - s22c[i] * OCX[4][index]);

                    a_c = OCX[6][index] * OCX[7][index] - OCX[8][index];
                    b_c = s11c[i] * s22c[i] - s21c[i] * s12c[i];
                    f = 1f - OCX[7][index] * s11c[i];
                    OCX[6][index] = (OCX[6][index] - a_c * s11c[i]) / f;
                    OCX[7][index] = (s22c[i] - b_c * OCX[7][index]) / f;
                    OCX[8][index] = (s21c[i] * s12c[i] * OCX[8][index]) / (f * f);
                    // As with line 39, this reads the new OCX[7] from line 46 and the old
                    // OCX[EP1L] before line 49 overwrites it.
                    OCX[9][index] = (s21c[i] * s21b[i] * OCX[9][index]) / ((1f - s11c[i] * OCX[7][index]) * (1f - s22b[i] * OCX[EP1L][index]));
                    // This block pairs fixture b with OCX[EP1L], while the block above pairs
                    // fixture c with OCX[4]. The two ports' load terms take opposite fixtures.
                    OCX[EP1L][index] = s11b[i] + (s21b[i] * s12b[i] * OCX[EP1L][index]) / (1f - s22b[i] * OCX[EP1L][index]);



                }
            }
            catch
            {
                // Any failure, such as an index past the end of a list, is rethrown as a
                // CalException. The original exception and its stack are discarded.
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// 2 pathes (ports): Given error terms of ports B and C, this function can take to algebraic sum of paths of ports B and C out.
        /// </summary>
        /// <param name="calPort"></param>
        /// <param name="myS2P"></param>
        /// <param name="myS2P2"></param>
        public void Deembed2_12T(MTEnum.CalPort calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            List<FloatComplex> s11b = myS2P.S11;
            List<FloatComplex> s12b = myS2P.S12;
            List<FloatComplex> s21b = myS2P.S21;
            List<FloatComplex> s22b = myS2P.S22;

            List<FloatComplex> s11c = myS2P2.S11;
            List<FloatComplex> s12c = myS2P2.S12;
            List<FloatComplex> s21c = myS2P2.S21;
            List<FloatComplex> s22c = myS2P2.S22;

            // A transmission magnitude below float.Epsilon is replaced by 1+0j, so the later
            // divisions by products of s21 and s12 stay finite. The caller's S2P lists are changed
            // in place by this.
            for (int i = 0; i < this.NPoints; i++)
            {
                if ((NMathFunctions.Abs(s12b[i]) < float.Epsilon))
                    s12b[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s21b[i]) < float.Epsilon))
                    s21b[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s12c[i]) < float.Epsilon))
                    s12c[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s21c[i]) < float.Epsilon))
                    s21c[i] = new FloatComplex(1.0f, 0.0f);
            }

            // The zero guards above must run first, because the common routine divides by these
            // transmission terms.
            Deemb_common(s11b, s12b, s21b, s22b, s11c, s12c, s21c, s22c);
        }


        public void Embed_12T(MTEnum.CalPort calPort, IMTS2PData myS2P)//used to recover error terms after 2-port Push button cal
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;
            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();
            // Fixture b starts as an identity two-port (S11=S22=0, S21=S12=1). Folding an identity
            // through the equations leaves the other port's terms unchanged.
            for (int i = 0; i < this.NPoints; i++)
            {
                s11b.Add((FloatComplex)(0.0f));
                s12b.Add((FloatComplex)(1.0f));
                s21b.Add((FloatComplex)(1.0f));
                s22b.Add((FloatComplex)(0.0f));
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                    s12a[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                    s21a[i] = new FloatComplex(1.0f, 0.0f);
            }
            // For Port2 the roles swap: the measured fixture becomes b and a becomes the identity.
            // Port1, or any other value, keeps the measured data on path a.
            if (calPort == MTEnum.CalPort.Port2)
            {
                s11b = myS2P.S11;
                s12b = myS2P.S12;
                s21b = myS2P.S21;
                s22b = myS2P.S22;
                s11a = new List<FloatComplex>();
                s12a = new List<FloatComplex>();
                s21a = new List<FloatComplex>();
                s22a = new List<FloatComplex>();
                for (int i = 0; i < this.NPoints; i++)
                {
                    s11a.Add((FloatComplex)(0.0f));
                    s12a.Add((FloatComplex)(1.0f));
                    s21a.Add((FloatComplex)(1.0f));
                    s22a.Add((FloatComplex)(0.0f));
                    if ((NMathFunctions.Abs(s12b[i]) < float.Epsilon))
                        s12b[i] = new FloatComplex(1.0f, 0.0f);

                    if ((NMathFunctions.Abs(s21b[i]) < float.Epsilon))
                        s21b[i] = new FloatComplex(1.0f, 0.0f);
                }
            }
            // Emb_common reverses the Deemb_common algebra. Embedding and then de-embedding the
            // same fixture should restore OCX to within float rounding.
            Emb_common(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }

        /// <summary>
        /// All new terms are computed from the old OCX values first and are only written at the
        /// end. This ordering lets every formula use the unmodified terms.
        /// </summary>
        private void Emb_common(List<FloatComplex> s11a, List<FloatComplex> s12a, List<FloatComplex> s21a, List<FloatComplex> s22a,
            List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)
        {
            try
            {
                FloatComplex a_ba;//part of common term between A and B
                FloatComplex b_ba;//part of common term between A and B
                FloatComplex c_b;//part of common term between A and B



                FloatComplex a_ca;//part of common term between C and B
                FloatComplex b_ca;//part of common term between C and B
                FloatComplex c_c;//part of common term between C and B

                FloatComplex e;//Error terms, numerator moveing to the other side
                FloatComplex f;//Error terms, numerator moveing to the other side
                FloatComplex g;//Error terms, numerator moveing to the other side
                FloatComplex h;//Error terms, numerator moveing to the other side
                FloatComplex w;//Error terms, numerator moveing to the other side
                FloatComplex x;//Error terms, numerator moveing to the other side
                FloatComplex y;//Error terms, numerator moveing to the other side
                FloatComplex z;//Error terms, numerator moveing to the other side
                FloatComplex aa;//Error terms, numerator moveing to the other side
                FloatComplex bb;//Error terms, numerator moveing to the other side
                int index;
                for (int i = 0; i < this.NPoints; ++i)
                {
                    index = i;
                    a_ba = OCX[0][index] * OCX[1][index] - OCX[2][index];
                    b_ba = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    // c_b equals -(1 - OCX[1]*s11a*...) when rearranged, and it is the shared
                    // denominator here. If c_b is zero, the FloatComplex division gives non-finite
                    // values rather than throwing.
                    c_b = OCX[1][index] * s11a[i] - b_ba;


                    a_ca = OCX[6][index] * OCX[7][index] - OCX[8][index];
                    b_ca = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    c_c = OCX[7][index] * s11b[i] - b_ca;

                    e = (a_ba * s11a[i] - b_ba * OCX[0][index]) / c_b;
                    f = (OCX[1][index] - s22a[i]) / c_b;
                    // The squared denominator mirrors the e*e used in de-embedding. For example,
                    // an identity fixture gives b_ba=-1 and c_b=1, so g equals OCX[2].
                    g = (s21a[i] * s12a[i] * OCX[2][index]) / (c_b * c_b);


                    w = (a_ca * s11b[i] - b_ca * OCX[6][index]) / c_c;
                    x = (OCX[7][index] - s22b[i]) / c_c;
                    y = (s21b[i] * s12b[i] * OCX[8][index]) / (c_c * c_c);

                    // This is written with the old OCX[1] and OCX[4], unlike the de-embed path,
                    // which uses updated terms. That is why the writes are deferred below.
                    h = (s21b[i] * s12a[i] * OCX[3][index]) / ((OCX[1][index] * s11a[i] - b_ba) * (OCX[4][index] * s11b[i] - b_ca));
                    z = (s21a[i] * s12b[i] * OCX[9][index]) / ((OCX[7][index] * s11b[i] - b_ca) * (OCX[EP1L][index] * s11a[i] - b_ba));

                    aa = (OCX[4][index] - s22b[i]) / (s11b[i] * OCX[4][index] - b_ca);
                    bb = (OCX[EP1L][index] - s22a[i]) / (s11a[i] * OCX[EP1L][index] - b_ba);

                    // This is the write-back stage. OCX[5] is never touched by any routine in this
                    // file.
                    OCX[0][index] = e;
                    OCX[1][index] = f;
                    OCX[2][index] = g;
                    OCX[3][index] = h;
                    OCX[4][index] = aa;

                    OCX[6][index] = w;
                    OCX[7][index] = x;
                    OCX[8][index] = y;
                    OCX[9][index] = z;
                    OCX[EP1L][index] = bb;




                }
            }
            catch
            {
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }


        /// <summary>
        /// 2 pathes (ports): Given error terms of ports B and C, this function can take to algebraic sum of paths out.
        /// </summary>
        /// <param name="calPort"></param>
        /// <param name="myS2P"></param>
        /// <param name="myS2P2"></param>
        public void Embed2_12T(MTEnum.CalPort calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            List<FloatComplex> s11b = myS2P.S11;
            List<FloatComplex> s12b = myS2P.S12;
            List<FloatComplex> s21b = myS2P.S21;
            List<FloatComplex> s22b = myS2P.S22;

            List<FloatComplex> s11c = myS2P2.S11;
            List<FloatComplex> s12c = myS2P2.S12;
            List<FloatComplex> s21c = myS2P2.S21;
            List<FloatComplex> s22c = myS2P2.S22;

            for (int i = 0; i < this.NPoints; i++)
            {
                if ((NMathFunctions.Abs(s12b[i]) < float.Epsilon))
                    s12b[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s21b[i]) < float.Epsilon))
                    s21b[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s12c[i]) < float.Epsilon))
                    s12c[i] = new FloatComplex(1.0f, 0.0f);

                if ((NMathFunctions.Abs(s21c[i]) < float.Epsilon))
                    s21c[i] = new FloatComplex(1.0f, 0.0f);
            }

            // These are the same transmission guards as in Deembed2_12T, applied before Emb_common
            // divides by them.
            Emb_common(s11b, s12b, s21b, s22b, s11c, s12c, s21c, s22c);
        }

        /// <summary>
        /// 1 port VNA, deembed isolation term through MTData instance or error terms
        /// use an MTData class used to deembed isolation error term from raw data, and also error terms during calibration
        /// </summary>
        /// <param name="calPort"></param>
        /// <param name="myS2P"></param>
        public void Deembed_1P(MTEnum.CalPort calPort, IMTS2PData myS2P)
        {
            FloatComplex a_b, b_b, e, a_c, b_c, f;
            int index;
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < this.NPoints; i++)
            {
                s11b.Add((FloatComplex)(0.0f));
                s12b.Add((FloatComplex)(1.0f));
                s21b.Add((FloatComplex)(1.0f));
                s22b.Add((FloatComplex)(0.0f));
            }
            // The role swap matches Embed_12T, but this method has no zero-transmission guard. A
            // zero s21 or s12 in the fixture flows straight into the divisions.
            if (calPort == MTEnum.CalPort.Port2)
            {
                s11b = myS2P.S11;
                s12b = myS2P.S12;
                s21b = myS2P.S21;
                s22b = myS2P.S22;
                s11a = new List<FloatComplex>();
                s12a = new List<FloatComplex>();
                s21a = new List<FloatComplex>();
                s22a = new List<FloatComplex>();
                for (int i = 0; i < this.NPoints; i++)
                {
                    s11a.Add((FloatComplex)(0.0f));
                    s12a.Add((FloatComplex)(1.0f));
                    s21a.Add((FloatComplex)(1.0f));
                    s22a.Add((FloatComplex)(0.0f));
                }
            }
            // This is an inline copy of the Deemb_common update order. It keeps the same
            // dependency on line order between the rewrite of OCX[1] and the read of OCX[4] (and
            // the same for OCX[7] and OCX[EP1L]).
            for (int i = 0; i < this.NPoints; ++i)
            {
                index = i;
                a_b = OCX[0][index] * OCX[1][index] - OCX[2][index];
                b_b = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                e = 1f - OCX[1][index] * s11a[i];
                OCX[0][index] = (OCX[0][index] - a_b * s11a[i]) / e;
                OCX[1][index] = (s22a[i] - b_b * OCX[1][index]) / e;
                OCX[2][index] = (s21a[i] * s12a[i] * OCX[2][index]) / (e * e);
                OCX[3][index] = (s21b[i] * s21a[i] * OCX[3][index]) / ((1f - s11a[i] * OCX[1][index]) * (1f - s22b[i] * OCX[4][index]));
                OCX[4][index] = s11b[i] + (s21b[i] * s12b[i] * OCX[4][index]) / (1f - s22b[i] * OCX[4][index]);

                a_c = OCX[6][index] * OCX[7][index] - OCX[8][index];
                b_c = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                f = 1f - OCX[7][index] * s11b[i];
                OCX[6][index] = (OCX[6][index] - a_c * s11b[i]) / f;
                OCX[7][index] = (s22b[i] - b_c * OCX[7][index]) / f;
                OCX[8][index] = (s21b[i] * s12b[i] * OCX[8][index]) / (f * f);
                OCX[9][index] = (s21b[i] * s21a[i] * OCX[9][index]) / ((1f - s11b[i] * OCX[7][index]) * (1f - s22a[i] * OCX[EP1L][index]));
                OCX[EP1L][index] = s11a[i] + (s21a[i] * s12a[i] * OCX[EP1L][index]) / (1f - s22a[i] * OCX[EP1L][index]);
            }
        }

        /// <summary>
        /// 1 port VNA, deembed isolation term through MTData instance or error terms
        /// 2 pathes for reflection term. Isolation and A path error terms are set to zero.
        /// </summary>
        /// <param name="myS2P"></param>
        /// <param name="myS2P2"></param>
        public void Deembed2_1P(MTEnum.CalPort calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            FloatComplex a_b, b_b, e, a_c, b_c, f;
            int index;
            List<FloatComplex> s11b = myS2P.S11;
            List<FloatComplex> s12b = myS2P.S12;
            List<FloatComplex> s21b = myS2P.S21;
            List<FloatComplex> s22b = myS2P.S22;
            List<FloatComplex> s11c = myS2P2.S11;
            List<FloatComplex> s12c = myS2P2.S12;
            List<FloatComplex> s21c = myS2P2.S21;
            List<FloatComplex> s22c = myS2P2.S22;

            // Here there is no identity substitution and no zero guard. Both fixtures are always
            // applied: b with OCX[0..4] and c with OCX[6..9, EP1L].
            for (int i = 0; i < this.NPoints; ++i)
            {
                index = i;

                //Deembedding of Port B
                a_b = OCX[0][index] * OCX[1][index] - OCX[2][index];
                b_b = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                e = 1f - OCX[1][index] * s11b[i];
                OCX[0][index] = (OCX[0][index] - a_b * s11b[i]) / e;
                OCX[1][index] = (s22b[i] - b_b * OCX[1][index]) / e;
                OCX[2][index] = (s21b[i] * s12b[i] * OCX[2][index]) / (e * e);
                OCX[3][index] = (s21c[i] * s21b[i] * OCX[3][index]) / ((1f - s11b[i] * OCX[1][index]) * (1f - s22c[i] * OCX[4][index]));
                OCX[4][index] = s11c[i] + (s21c[i] * s12c[i] * OCX[4][index]) / (1f - s22c[i] * OCX[4][index]);

                //Deembedding of Port C
                a_c = OCX[6][index] * OCX[7][index] - OCX[8][index];
                b_c = s11c[i] * s22c[i] - s21c[i] * s12c[i];
                f = 1f - OCX[7][index] * s11c[i];
                OCX[6][index] = (OCX[6][index] - a_c * s11c[i]) / f;
                OCX[7][index] = (s22c[i] - b_c * OCX[7][index]) / f;
                OCX[8][index] = (s21c[i] * s12c[i] * OCX[8][index]) / (f * f);
                OCX[9][index] = (s21c[i] * s21b[i] * OCX[9][index]) / ((1f - s11c[i] * OCX[7][index]) * (1f - s22b[i] * OCX[EP1L][index]));
                OCX[EP1L][index] = s11b[i] + (s21b[i] * s12b[i] * OCX[EP1L][index]) / (1f - s22b[i] * OCX[EP1L][index]);

            }
        }

        public void Embed_1P(MTEnum.CalPort calPort, IMTS2PData myS2P)
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < this.NPoints; i++)
            {
                s11b.Add((FloatComplex)(0.0f));
                s12b.Add((FloatComplex)(1.0f));
                s21b.Add((FloatComplex)(1.0f));
                s22b.Add((FloatComplex)(0.0f));
            }
            if (calPort == MTEnum.CalPort.Port2)
            {
                s11b = myS2P.S11;
                s12b = myS2P.S12;
                s21b = myS2P.S21;
                s22b = myS2P.S22;
                s11a = new List<FloatComplex>();
                s12a = new List<FloatComplex>();
                s21a = new List<FloatComplex>();
                s22a = new List<FloatComplex>();
                for (int i = 0; i < this.NPoints; i++)
                {
                    s11a.Add((FloatComplex)(0.0f));
                    s12a.Add((FloatComplex)(1.0f));
                    s21a.Add((FloatComplex)(1.0f));
                    s22a.Add((FloatComplex)(0.0f));
                }
            }
            // After the optional Port2 swap, one side is always the identity fixture, so only a
            // single port's terms change in effect.
            Emb_common(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }


        /// <summary>
        /// This appends npts zeros; it does not clear the list first. Calling it on a non-empty
        /// list makes it longer than npts.
        /// </summary>
        protected void initListLoad(List<int> ixbin, int npts)
        {
            for (int i = 0; i < npts; i++)
            {
                ixbin.Add(0);
            }
        }

        /// <summary>
        /// 1 port VNA, deembed isolation term through MTData instance or error terms
        /// 2 pathes for reflection term. Isolation and A path error terms are set to zero.
        /// </summary>
        /// <param name="myS2P"></param>
        /// <param name="myS2P2"></param>
        public void Embed2_1P(MTEnum.CalPort calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            List<FloatComplex> s11b = myS2P.S11;
            List<FloatComplex> s12b = myS2P.S12;
            List<FloatComplex> s21b = myS2P.S21;
            List<FloatComplex> s22b = myS2P.S22;

            List<FloatComplex> s11c = myS2P2.S11;
            List<FloatComplex> s12c = myS2P2.S12;
            List<FloatComplex> s21c = myS2P2.S21;
            List<FloatComplex> s22c = myS2P2.S22;

            // Unlike Embed2_12T, this passes the fixture lists without replacing near-zero
            // transmission values, so Emb_common may divide by zero.
            Emb_common(s11b, s12b, s21b, s22b, s11c, s12c, s21c, s22c);

        }

        //Update embed of device
        public void UpdateErrorTerm(MTS2PData s2pData, MTS2PData calData, MTEnum.CalPort eoCalPort)
        {
            // The interpolation must run before FindErrorTerm, because the scaling indexes
            // calData's S21 by point up to NPoints.
            s2PInterp(s2pData, calData);
            FindErrorTerm(eoCalPort, calData);
        }

        /// <summary>
        /// Update FindEDF, FindEXF for N meter
        /// </summary>
        /// <param name="calPort"></param>
        /// <param name="myS2P"></param>
        public void FindErrorTerm(MTEnum.CalPort calPort, IMTS2PData myS2P)
        {
            List<FloatComplex> s21c = myS2P.S21;
            int index;
            for (int i = 0; i < this.NPoints; i++)
            {
                // A near-zero S21 becomes 1, so that point's term is left unchanged rather than
                // zeroed. This also changes the caller's S21 list.
                if ((NMathFunctions.Abs(s21c[i]) < float.Epsilon))
                    s21c[i] = new FloatComplex(1.0f, 0.0f);
            }

            // Port1 scales OCX[3] and every other port value scales OCX[9]. The same choice
            // selects which stored error term is copied afterwards.
            int index2 = (calPort == MTEnum.CalPort.Port1) ? 3 : 9;
            for (int i = 0; i < NPoints; ++i)
            {

                index = i;
                // This multiplies by S21 once per call, so repeated calls compound. For example,
                // two calls with S21=0.5 scale the term by 0.25.
                OCX[index2][index] = OCX[index2][index] * s21c[i];

            }

            // The scaled row is copied into the stored error terms only after every point has been
            // multiplied.
            if (calPort == MTEnum.CalPort.Port1)
            {
                this.copyTerm(OCX[3], MTEnum.ErrorTerms.Directivity);

            }
            else
            {
                this.copyTerm(OCX[9], MTEnum.ErrorTerms.RDirectivity);
            }
        }
      

        /// <summary>
        /// 2 pathes (ports) use one or two instances to genererate error terms for each port
        /// when the so cal and emb are for path divider, should order the inputs for this 2 pathes scenario
        /// </summary>
        /// <param name="s2pData"></param>
        /// <param name="calS2PData"></param>
        /// <param name="eoCalPort"></param>
        /// <param name="oeCalPort"></param>
        public void UpdateErrorTerm(MTS2PData s2pData, MTS2PData calS2PData, MTEnum.CalPort eoCalPort, MTEnum.CalPort oeCalPort)
        {
           // The S2P data is interpolated onto the calibration grid first, and then only its S21
           // is used to rescale the terms for both ports.
           s2PInterp(s2pData, calS2PData);
            UpdateErrorTermsForS2P(eoCalPort,oeCalPort,calS2PData.S21);
        }

    
    }
    
}
