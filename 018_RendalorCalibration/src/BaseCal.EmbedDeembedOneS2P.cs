/*
 * Embeds or de-embeds a two-port S-parameter network into the calibration terms held in OCX, which
 * is indexed first by term row and then by frequency point. PerformEmbedDeembed gives the supplied
 * data and a new MTS2PData on the Freq points to s2PInterp, logs input and output traces through
 * writeNEStandard, and then picks an initialiser and a routine from the direction, the calibration
 * type and ErrorModel. The init_EDE2_ methods store OCX row indices in shared fields such as EDp,
 * EPpS, ETpx and EPxL. The Embed_ and Deembed_ wrappers pair the data with an ideal thru, and the
 * common routines then rewrite the indexed rows point by point, so an initialiser must run before
 * any routine that reads those fields. Finally OCX is copied onward by copyOCXtoMT or
 * copyOCXtoMTQuad, depending on port count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using FreqList = System.Collections.Generic.List<double>;
using ComplexList = System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex>;
using AC_MiddleTierPublic.PostProcessing.Calibration;



namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// myEMDE sets the direction: EmbedType.Deembed de-embeds and every other value embeds.
        /// Only OutputS2P reaches the Embed_ and Deembed_ routines; myS2P is used only as the
        /// source for s2PInterp and for the "_in" traces.
        /// </summary>
        public void PerformEmbedDeembed(EmbedType myEMDE,
                                             CalType myType, 
                                             CalPort calPort,
                                             IMTS2PData myS2P)
        {
            // When Freq is empty the method returns at once, so no trace is written, no OCX row
            // changes and neither copy routine runs.
            if (!(Freq.Count > 0))
                return;

            // calFreq is a fresh list built from Freq's elements, so OutputS2P is laid out on the
            // calibration points rather than on myS2P's own frequencies.
            FreqList calFreq = new FreqList(Freq.ToArray());
            MTS2PData OutputS2P = new MTS2PData(calFreq, SnPSetups);

            // The routines below read OutputS2P on the calFreq points, so whatever s2PInterp
            // places in it is what gets embedded or de-embedded.
            s2PInterp(myS2P, OutputS2P);

            // Input traces use myS2P's own frequency list, while the output traces below use
            // OutputS2P's list, so the two sets may have different point counts.
            writeNEStandard("S11_in", myS2P.S11, myS2P.FreqList);
            writeNEStandard("S12_in", myS2P.S12, myS2P.FreqList);
            writeNEStandard("S21_in", myS2P.S21, myS2P.FreqList);
            writeNEStandard("S22_in", myS2P.S22, myS2P.FreqList);

            writeNEStandard("S11_out", OutputS2P.S11, OutputS2P.FreqList);
            writeNEStandard("S12_out", OutputS2P.S12, OutputS2P.FreqList);
            writeNEStandard("S21_out", OutputS2P.S21, OutputS2P.FreqList);
            writeNEStandard("S22_out", OutputS2P.S22, OutputS2P.FreqList);

            if (myEMDE == EmbedType.Deembed)
            {
                // The P12T with ErrorModel E2TQ case has to be tested before plain P12T. If the
                // two tests were swapped, this branch could never be reached and the plain 12-term
                // routine would handle that case instead.
                if (myType == CalType.P12T && 
                    ErrorModel == CalType.E2TQ)
                {
                    // ports follows the enumeration order of myCalTypes' keys. getMyPort returns
                    // the first two-way pair in that order that contains calPort, and that pair is
                    // passed to init_EDE2_12TQuad.
                    List<CalPort> ports = new List<CalPort>(myCalTypes.Keys);

                    int I = getMyPort(ports, calPort);
                    init_EDE2_12TQuad(calPort, ports[I]);
                    Deembed_12TQuad(calPort, OutputS2P);
                }
                else if (myType == CalType.P12T)
                {                    
                    Deembed_12T(calPort, OutputS2P);
                }
                else if (myType == CalType.P1)
                {
                    // P1 and P2 both go to the same one-port routine, in the de-embed branch and
                    // likewise in the embed branch.
                    Deembed_1P(calPort, OutputS2P);
                }
                else if (myType == CalType.P2)
                {
                    Deembed_1P(calPort, OutputS2P);
                }
                else if (myType == CalType.ET12Q)
                {
                    // init_EDE2_Quad3 must run first, because Deembed_24T and its common routine
                    // read the index fields it assigns.
                    init_EDE2_Quad3(calPort);
                    Deembed_24T(calPort, OutputS2P);
                }
                else if (myType == CalType.P4T)
                {
                    // The P4T path uses init_EDE2_Quad, which also has to provide the z index
                    // fields that the four-port common routine reads.
                    init_EDE2_Quad(calPort);
                    Deembed_40T(calPort, OutputS2P);
                }

            }
            else
            {               
                // Embedding mirrors the de-embed branch case for case, with the same initialiser
                // before each routine.
                if (myType == CalType.P12T && 
                    ErrorModel == CalType.E2TQ)
                {
                    List<CalPort> ports = new List<CalPort>(myCalTypes.Keys);
                    
                    int I = getMyPort(ports, calPort);
                    init_EDE2_12TQuad(calPort, ports[I]);
                    Embed_12TQuad(calPort, OutputS2P);
                }
                else if (myType == CalType.P12T)
                {
                    Embed_12T(calPort, OutputS2P);
                }
                else if (myType == CalType.P1)
                {
                    Embed_1P(calPort, OutputS2P);
                }
                else if (myType == CalType.P2)
                {
                    Embed_1P(calPort, OutputS2P);
                }
                else if (myType == CalType.ET12Q)
                {
                    init_EDE2_Quad3(calPort);
                    Embed_24T(calPort, OutputS2P);
                }
                else if (myType == CalType.P4T)
                {
                    init_EDE2_Quad(calPort);
                    Embed_40T(calPort, OutputS2P);
                }               
            }

            // This runs for every calibration type, including a type that matched no branch above.
            // In that case OCX is copied with no change from this method. Three or more ports use
            // the quad copy.
            if (NPorts >= 3)
            {
                copyOCXtoMTQuad();
            }
            else
            {
                copyOCXtoMT();
            }            
        }


        /// <summary>
        /// Maps the embed port p and the three-way set held in the CalPort member to OCX row
        /// indices. Here x is the lower-numbered of the other two ports and y the higher one; for
        /// example, PORT_3 in THREE_WAY_123 gives x = port 1 and y = port 2. Some indices are
        /// literals and others are named constants. A port outside the set, such as PORT_1 with
        /// THREE_WAY_234, assigns nothing and leaves every field as it was.
        /// </summary>
        private void init_EDE2_Quad3(CalPort myEDEPort)
        {
            if (myEDEPort == CalPort.PORT_1)
            {
                // CalPort on the left is the class member, compared against the enum type of the
                // same name.
                if (CalPort == CalPort.THREE_WAY_123)
                {
                    EDp = 0; //index of ED1
                    EPpS = 1; // index of EP1S
                    ETpp = 2; // index of ET11
                    EPpL = EP1L; // index of EP1L
                    // ETpx takes the p-to-x transmission term and ETxp the x-to-p term, here ET12
                    // and ET21. ETpy and ETyp pair in the same way with port y.
                    ETpx = 9; // index of ET12
                    ETxp = 3; // index of ET21
                    ETpy = 15; // index of ET13-quad
                    ETyp = ET31; // index of ET31-quad
                    EPxL = 4; // index of EP2L
                    EPyL = EP3L; // index of EP3L
                    EPxS = 7; // index of EP2S
                    EPyS = EP3S; // index of EP3S
                }
                else if (CalPort == CalPort.THREE_WAY_124)
                {
                    EDp = 0; //index of ED1
                    EPpS = 1; // index of EP1S
                    ETpp = 2; // index of ET11
                    EPpL = EP1L; // index of EP1L
                    ETpx = 9; // index of ET12
                    ETxp = 3; // index of ET21
                    ETpy = ET14; // index of ET14-quad
                    ETyp = ET41; // index of ET41-quad
                    EPxL = 4; // index of EP2L
                    EPyL = EP4L; // index of EP4L
                    EPxS = 7; // index of EP2S
                    EPyS = EP4S; // index of EP4S
                }
                else if (CalPort == CalPort.THREE_WAY_134)
                {
                    EDp = 0; //index of ED1
                    EPpS = 1; // index of EP1S
                    ETpp = 2; // index of ET11
                    EPpL = EP1L; // index of EP1L
                    ETpx = 15; // index of ET13
                    ETxp = ET31; // index of ET31
                    ETpy = ET14; // index of ET14-quad
                    ETyp = ET41; // index of ET41-quad
                    EPxL = EP3L; // index of EP3L
                    EPyL = EP4L; // index of EP4L
                    EPxS = EP3S; // index of EP3S
                    EPyS = EP4S; // index of EP4S
                }
            }
            else if (myEDEPort == CalPort.PORT_2)
            {
                // For port 2 the x port is port 1 in the 123 and 124 sets, and port 3 in the 234
                // set.
                if (CalPort == CalPort.THREE_WAY_123)
                {
                    EDp = 6; //index of ED2
                    EPpS = 7; // index of EP2S
                    ETpp = 8; // index of ET22
                    EPpL = 4; // index of EP2L
                    ETpx = 3; // index of ET21
                    ETxp = 9; // index of ET12
                    ETpy = ET23; // index of ET23-quad
                    ETyp = ET32; // index of ET32-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = EP3L; // index of EP3L
                    EPxS = 1; // index of EP1S
                    EPyS = EP3S; // index of EP3S
                }
                else if (CalPort == CalPort.THREE_WAY_124)
                {
                    EDp = 6; //index of ED2
                    EPpS = 7; // index of EP2S
                    ETpp = 8; // index of ET22
                    EPpL = 4; // index of EP2L
                    ETpx = 3; // index of ET21
                    ETxp = 9; // index of ET12
                    ETpy = ET24; // index of ET24-quad
                    ETyp = ET42; // index of ET42-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = EP4L; // index of EP4L
                    EPxS = 1; // index of EP1S
                    EPyS = EP4S; // index of EP4S
                }
                else if (CalPort == CalPort.THREE_WAY_234)
                {
                    EDp = 6; //index of ED2
                    EPpS = 7; // index of EP2S
                    ETpp = 8; // index of ET22
                    EPpL = 4; // index of EP2L
                    ETpx = ET23; // index of ET23
                    ETxp = ET32; // index of ET32
                    ETpy = ET24; // index of ET24-quad
                    ETyp = ET42; // index of ET42-quad
                    EPxL = EP3L; // index of EP3L
                    EPyL = EP4L; // index of EP4L
                    EPxS = EP3S; // index of EP3S
                    EPyS = EP4S; // index of EP4S
                }
            }
            else if (myEDEPort == CalPort.PORT_3)
            {
                if (CalPort == CalPort.THREE_WAY_123)
                {
                    EDp = ED3; //index of ED3
                    EPpS = EP3S; // index of EP3S
                    ETpp = 17; // index of ET33
                    EPpL = EP3L; // index of EP3L
                    ETpx = ET31; // index of ET31
                    ETxp = 15; // index of ET13
                    ETpy = ET32; // index of ET32-quad
                    ETyp = ET23; // index of ET23-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = 4; // index of EP2L
                    EPxS = 1; // index of EP1S
                    EPyS = 7; // index of EP2S
                }
                else if (CalPort == CalPort.THREE_WAY_134)
                {
                    EDp = ED3; //index of ED3
                    EPpS = EP3S; // index of EP3S
                    ETpp = 17; // index of ET33
                    EPpL = EP3L; // index of EP3L
                    ETpx = ET31; // index of ET31
                    ETxp = 15; // index of ET13
                    ETpy = ET34; // index of ET34-quad
                    ETyp = ET43; // index of ET43-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = EP4L; // index of EP4L
                    EPxS = 1; // index of EP1S
                    EPyS = EP4S; // index of EP4S
                }
                else if (CalPort == CalPort.THREE_WAY_234)
                {
                    EDp = ED3; //index of ED3
                    EPpS = EP3S; // index of EP3S
                    ETpp = 17; // index of ET33
                    EPpL = EP3L; // index of EP3L
                    ETpx = ET32; // index of ET32
                    ETxp = ET23; // index of ET23
                    ETpy = ET34; // index of ET34-quad
                    ETyp = ET43; // index of ET43-quad
                    EPxL = 4; // index of EP2L
                    EPyL = EP4L; // index of EP4L
                    EPxS = 7; // index of EP2S
                    EPyS = EP4S; // index of EP4S
                }
            }
            else if (myEDEPort == CalPort.PORT_4)
            {
                // Port 4 has no THREE_WAY_123 case, so that combination keeps the earlier index
                // values.
                if (CalPort == CalPort.THREE_WAY_124)
                {
                    EDp = ED4; //index of ED4
                    EPpS = EP4S; // index of EP4S
                    ETpp = ET44; // index of ET44
                    EPpL = EP4L; // index of EP4L
                    ETpx = ET41; // index of ET41
                    ETxp = ET14; // index of ET14
                    ETpy = ET42; // index of ET42-quad
                    ETyp = ET24; // index of ET24-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = 4; // index of EP2L
                    EPxS = 1; // index of EP1S
                    EPyS = 7; // index of EP2S
                }
                else if (CalPort == CalPort.THREE_WAY_134)
                {
                    EDp = ED4; //index of ED4
                    EPpS = EP4S; // index of EP4S
                    ETpp = ET44; // index of ET44
                    EPpL = EP4L; // index of EP4L
                    ETpx = ET41; // index of ET41
                    ETxp = ET14; // index of ET14
                    ETpy = ET43; // index of ET43-quad
                    ETyp = ET34; // index of ET34-quad
                    EPxL = EP1L; // index of EP1L
                    EPyL = EP3L; // index of EP3L
                    EPxS = 1; // index of EP1S
                    EPyS = EP3S; // index of EP3S
                }
                else if (CalPort == CalPort.THREE_WAY_234)
                {
                    EDp = ED4; //index of ED4
                    EPpS = EP4S; // index of EP4S
                    ETpp = ET44; // index of ET44
                    EPpL = EP4L; // index of EP4L
                    ETpx = ET42; // index of ET42
                    ETxp = ET24; // index of ET24
                    ETpy = ET43; // index of ET43-quad
                    ETyp = ET34; // index of ET34-quad
                    EPxL = 4; // index of EP2L
                    EPyL = EP3L; // index of EP3L
                    EPxS = 7; // index of EP2S
                    EPyS = EP3S; // index of EP3S
                }
            }
        }

        private int getMyPort(List<CalPort> myPorts, CalPort calPort)
        {
            int I = 0;
            for (int i = 0; i < myPorts.Count; i++)
            {
                I = i;
                if ((myPorts[i] == CalPort.TWO_WAY_12 && calPort == CalPort.PORT_1) ||
                    (myPorts[i] == CalPort.TWO_WAY_12 && calPort == CalPort.PORT_2) ||
                    (myPorts[i] == CalPort.TWO_WAY_13 && calPort == CalPort.PORT_1) ||
                    (myPorts[i] == CalPort.TWO_WAY_13 && calPort == CalPort.PORT_3) ||
                    (myPorts[i] == CalPort.TWO_WAY_14 && calPort == CalPort.PORT_1) ||
                    (myPorts[i] == CalPort.TWO_WAY_14 && calPort == CalPort.PORT_4) ||
                    (myPorts[i] == CalPort.TWO_WAY_23 && calPort == CalPort.PORT_2) ||
                    (myPorts[i] == CalPort.TWO_WAY_23 && calPort == CalPort.PORT_3) ||
                    (myPorts[i] == CalPort.TWO_WAY_24 && calPort == CalPort.PORT_2) ||
                    (myPorts[i] == CalPort.TWO_WAY_24 && calPort == CalPort.PORT_4) ||
                    (myPorts[i] == CalPort.TWO_WAY_34 && calPort == CalPort.PORT_3) ||
                    (myPorts[i] == CalPort.TWO_WAY_34 && calPort == CalPort.PORT_4))
                {
                    break;
                }
            }
            return I;
        }
        /// <summary>
        /// Pairs the measured two-port from myS2P with an ideal thru and passes both to
        /// Emb_common_quad3, which uses the indices from init_EDE2_Quad3. calPort is not read here.
        /// Each myS2P list needs at least NPoints entries, or indexing fails.
        /// </summary>
        private void Embed_24T(CalPort calPort, MTS2PData myS2P)
        {
            ComplexList s11m = myS2P.S11;
            ComplexList s12m = myS2P.S12;
            ComplexList s21m = myS2P.S21;
            ComplexList s22m = myS2P.S22;

            ComplexList s11a = new ComplexList();
            ComplexList s12a = new ComplexList();
            ComplexList s21a = new ComplexList();
            ComplexList s22a = new ComplexList();

            for (int i = 0; i < NPoints; i++)
            {
                // The b network is an ideal thru at every point: S11 and S22 are 0 and S21 and S12
                // are 1, which makes its determinant 0*0 - 1*1 = -1.
                s11a.Add(0);
                s12a.Add(1);
                s21a.Add(1);
                s22a.Add(0);
                // A transmission value with magnitude below float.Epsilon is overwritten with 1+0j
                // in the list taken from myS2P. With s21 = s12 = 0, the ETpp product in the common
                // routine would be 0 for that point.
                if (NMathFunctions.Abs(s12m[i]) < float.Epsilon)
                {
                    s12m[i] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(s21m[i]) < float.Epsilon)
                {
                    s21m[i] = new FloatComplex(1, 0);
                }
            }

            // The measured lists go in as the a side and the thru as the b side. With s11b = 0 and
            // a b determinant of -1, the x and y load terms come out unchanged.
            Emb_common_quad3(s11m, s12m, s21m, s22m, s11a, s12a, s21a, s22a);

        }

        /// <summary>
        /// Same preparation as Embed_24T, including the in-place replacement of near-zero
        /// transmission, but the lists go to Deemb_common_quad3 instead.
        /// </summary>
        private void Deembed_24T(CalPort calPort, MTS2PData myS2P)
        {
            ComplexList s11m = myS2P.S11;
            ComplexList s12m = myS2P.S12;
            ComplexList s21m = myS2P.S21;
            ComplexList s22m = myS2P.S22;

            ComplexList s11a = new ComplexList();
            ComplexList s12a = new ComplexList();
            ComplexList s21a = new ComplexList();
            ComplexList s22a = new ComplexList();

            for (int i = 0; i < NPoints; i++)
            {
                s11a.Add(0);
                s12a.Add(1);
                s21a.Add(1);
                s22a.Add(0);
                if (NMathFunctions.Abs(s12m[i]) < float.Epsilon)
                {
                    s12m[i] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(s21m[i]) < float.Epsilon)
                {
                    s21m[i] = new FloatComplex(1, 0);
                }
            }
            Deemb_common_quad3(s11m, s12m, s21m, s22m, s11a, s12a, s21a, s22a);
        }
        /// <summary>
        /// Same preparation for the four-port case. Emb_common_quad also reads the z index fields,
        /// which init_EDE2_Quad3 does not set; the P4T path calls init_EDE2_Quad before this
        /// method.
        /// </summary>
        private void Embed_40T(CalPort calPort, MTS2PData myS2P)
        {
            ComplexList s11m = myS2P.S11;
            ComplexList s12m = myS2P.S12;
            ComplexList s21m = myS2P.S21;
            ComplexList s22m = myS2P.S22;

            ComplexList s11a = new ComplexList();
            ComplexList s12a = new ComplexList();
            ComplexList s21a = new ComplexList();
            ComplexList s22a = new ComplexList();

            for (int i = 0; i < NPoints; i++)
            {
                s11a.Add(0);
                s12a.Add(1);
                s21a.Add(1);
                s22a.Add(0);
                if (NMathFunctions.Abs(s12m[i]) < float.Epsilon)
                {
                    s12m[i] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(s21m[i]) < float.Epsilon)
                {
                    s21m[i] = new FloatComplex(1, 0);
                }
            }

            Emb_common_quad(s11m, s12m, s21m, s22m, s11a, s12a, s21a, s22a);
        }
        /// <summary>
        /// Same preparation for the 12-term quad model. Emb_common_12Tquad updates only the p and x
        /// rows, using the indices that init_EDE2_12TQuad sets from the port pair found by
        /// getMyPort.
        /// </summary>
        private void Embed_12TQuad(CalPort calPort, MTS2PData myS2P)
        {
            ComplexList s11m = myS2P.S11;
            ComplexList s12m = myS2P.S12;
            ComplexList s21m = myS2P.S21;
            ComplexList s22m = myS2P.S22;

            ComplexList s11a = new ComplexList();
            ComplexList s12a = new ComplexList();
            ComplexList s21a = new ComplexList();
            ComplexList s22a = new ComplexList();

            for (int i = 0; i < NPoints; i++)
            {
                s11a.Add(0);
                s12a.Add(1);
                s21a.Add(1);
                s22a.Add(0);
                if (NMathFunctions.Abs(s12m[i]) < float.Epsilon)
                {
                    s12m[i] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(s21m[i]) < float.Epsilon)
                {
                    s21m[i] = new FloatComplex(1, 0);
                }
            }

            Emb_common_12Tquad(s11m, s12m, s21m, s22m, s11a, s12a, s21a, s22a);
        }

        /// <summary>
        /// For each point K, computes new terms for port p and for ports x, y and z from the
        /// current OCX values and the a and b networks, then writes them back. Every new value is
        /// computed before any write, because later formulas still need the old OCX entries;
        /// writing earlier would feed already updated terms into them.
        /// </summary>
        private void Emb_common_quad(ComplexList s11a, ComplexList s12a, ComplexList s21a, ComplexList s22a,
                              ComplexList s11b, ComplexList s12b, ComplexList s21b, ComplexList s22b)
        {
            try
            {
                //set data for embed/deemabed functions
                FloatComplex ET11X, S11Xd, KXd, MXd, NXd, TXd, WXd, XXd, YXd;
                FloatComplex ET22Xd, ET33Xd, S21Xd, S12Xd, S22Xd, S21Yd;
                FloatComplex S11Yd, KYd, MYd, NYd, TYd, WYd, XYd, YYd;
                FloatComplex ET11Yd, ET33Yd, ET32Yd, ET23Yd;
                FloatComplex S11Zd, KZd, MZd, NZd, TZd, WZd, XZd, YZd;
                FloatComplex ET11Zd, ET33Zd, ET31Zd, ET13Zd;
                FloatComplex S11Wd, KWd, MWd, NWd, TWd, WWd, XWd, YWd;
                FloatComplex ET11Wd, ET44Wd, ET34Wd, ET43Wd;
                int K;
                for (int i = 0; i < NPoints; i++)
                {                    
                    K = i;
                    // ET11X is ED*EPS - ETpp for port p. S11Xd and ET22Xd are the determinants
                    // s11*s22 - s21*s12 of the a and b networks; for the thru, ET22Xd is -1.
                    ET11X = OCX[EDp][K] * OCX[EPpS][K] - OCX[ETpp][K];
                    S11Xd = (s11a[i] * s22a[i]) - (s21a[i] * s12a[i]);
                    ET22Xd = (s11b[i] * s22b[i]) - (s21b[i] * s12b[i]);
                    // ET11Yd = EPS*s11a - detA is the shared denominator of the three port-p
                    // terms. Check: if the a side is also an ideal thru, detA = -1 and ET11Yd = 1,
                    // so KXd = ED, MXd = EPS and NXd = ETpp, and the terms are unchanged.
                    ET11Yd = (OCX[EPpS][K] * s11a[i]) - S11Xd;
                    KXd = ((ET11X * s11a[i]) - (S11Xd * OCX[EDp][K])) / ET11Yd;
                    MXd = (OCX[EPpS][K] - s22a[i]) / ET11Yd;
                    NXd = s21a[i] * s12a[i] * OCX[ETpp][K] / (ET11Yd * ET11Yd);
                    // Each cross term divides by one factor from each side: EPpS or EPpL with the
                    // a network, and EPxL or EPxS with the b network. The y and z lines repeat
                    // this pattern with their own indices.
                    TXd = s21b[i] * s12a[i] * OCX[ETxp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPxL][K] * s11b[i] - ET22Xd));
                    WXd = (OCX[EPxL][K] - s22b[i]) / (s11b[i] * OCX[EPxL][K] - ET22Xd);
                    XXd = s21a[i] * s12b[i] * OCX[ETpx][K] / ((OCX[EPxS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    YXd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);
                    ET33Xd = s21b[i] * s12a[i] * OCX[ETyp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPyL][K] * s11b[i] - ET22Xd));
                    ET33Yd = (OCX[EPyL][K] - s22b[i]) / (s11b[i] * OCX[EPyL][K] - ET22Xd);
                    S21Xd = s21a[i] * s12b[i] * OCX[ETpy][K] / ((OCX[EPyS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    S12Xd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);
                    S11Yd = s21b[i] * s12a[i] * OCX[ETzp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPzL][K] * s11b[i] - ET22Xd));
                    S11Zd = (OCX[EPzL][K] - s22b[i]) / (s11b[i] * OCX[EPzL][K] - ET22Xd);
                    S22Xd = s21a[i] * s12b[i] * OCX[ETpz][K] / ((OCX[EPzS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    S21Yd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);

                    // The variable names do not match their targets: ET33Xd goes to ETyp, ET33Yd
                    // to EPyL, S21Xd to ETpy, S11Yd to ETzp, S11Zd to EPzL and S22Xd to ETpz.
                    OCX[EDp][K] = KXd;
                    OCX[EPpS][K] = MXd;
                    OCX[ETpp][K] = NXd;
                    OCX[ETxp][K] = TXd;
                    OCX[EPxL][K] = WXd;
                    OCX[ETpx][K] = XXd;
                    OCX[EPpL][K] = YXd;
                    OCX[ETyp][K] = ET33Xd;
                    OCX[EPyL][K] = ET33Yd;
                    OCX[ETpy][K] = S21Xd;
                    OCX[ETzp][K] = S11Yd;
                    OCX[EPzL][K] = S11Zd;
                    OCX[ETpz][K] = S22Xd;
                }
            }
            catch
            {
                // Any exception in the loop, such as an index past the end of a list or an OCX
                // row, surfaces as a CalException with this fixed text, and the original exception
                // is not attached.
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }

        /// <summary>
        /// Applies the same per-point update as Emb_common_quad, limited to port p and the two
        /// other ports x and y set by init_EDE2_Quad3. It rewrites ten OCX rows at each point.
        /// </summary>
        private void Emb_common_quad3(ComplexList s11a, ComplexList s12a, ComplexList s21a, ComplexList s22a,
                              ComplexList s11b, ComplexList s12b, ComplexList s21b, ComplexList s22b)
        {
            try
            {
                //set data for embed/deemabed functions
                FloatComplex ET11X, S11Xd, KXd, MXd, NXd, TXd, WXd, XXd, YXd;
                FloatComplex ET22Xd, ET33Xd, S21Xd, S12Xd;
                FloatComplex S11Yd, KYd, MYd, NYd;
                int K;
                for (int i = 0; i < NPoints; i++)
                {
                    K = i;
                    ET11X = OCX[EDp][K] * OCX[EPpS][K] - OCX[ETpp][K];
                    S11Xd = (s11a[i] * s22a[i]) - (s21a[i] * s12a[i]);
                    ET22Xd = (s11b[i] * s22b[i]) - (s21b[i] * s12b[i]);
                    // S21Xd is the port-p denominator EPS*s11a - detA, not a transmission value.
                    // It divides KXd and MXd once and NXd twice.
                    S21Xd = (OCX[EPpS][K] * s11a[i]) - S11Xd;
                    KXd = ((ET11X * s11a[i]) - (S11Xd * OCX[EDp][K])) / S21Xd;
                    MXd = (OCX[EPpS][K] - s22a[i]) / S21Xd;
                    NXd = s21a[i] * s12a[i] * OCX[ETpp][K] / (S21Xd * S21Xd);
                    TXd = s21b[i] * s12a[i] * OCX[ETxp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPxL][K] * s11b[i] - ET22Xd));
                    WXd = (OCX[EPxL][K] - s22b[i]) / (s11b[i] * OCX[EPxL][K] - ET22Xd);
                    XXd = s21a[i] * s12b[i] * OCX[ETpx][K] / ((OCX[EPxS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    YXd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);
                    ET33Xd = s21b[i] * s12a[i] * OCX[ETyp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPyL][K] * s11b[i] - ET22Xd));
                    S11Yd = (OCX[EPyL][K] - s22b[i]) / (s11b[i] * OCX[EPyL][K] - ET22Xd);
                    S12Xd = s21a[i] * s12b[i] * OCX[ETpy][K] / ((OCX[EPyS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    MYd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);

                    // S11Yd becomes the y load term EPyL and S12Xd becomes ETpy; with the thru on
                    // the b side, the new EPyL equals the old one.
                    OCX[EDp][K] = KXd;
                    OCX[EPpS][K] = MXd;
                    OCX[ETpp][K] = NXd;
                    OCX[ETxp][K] = TXd;
                    OCX[EPxL][K] = WXd;
                    OCX[ETpx][K] = XXd;
                    OCX[EPpL][K] = YXd;
                    OCX[ETyp][K] = ET33Xd;
                    OCX[EPyL][K] = S11Yd;
                    OCX[ETpy][K] = S12Xd;
                }
            }
            catch
            {
                // Failures anywhere in the loop are reported as a CalException that names this
                // routine.
                throw new CalException("Embedding Problem in cal class: Emb_common_quad3");
            }
        }

        /// <summary>
        /// This is the two-port subset of the update. It writes seven OCX rows per point: the three
        /// port-p terms, the two p-x transmission terms, and the load terms at x and p. The indices
        /// come from init_EDE2_12TQuad.
        /// </summary>
        private void Emb_common_12Tquad(ComplexList s11a, ComplexList s12a, ComplexList s21a, ComplexList s22a,
                              ComplexList s11b, ComplexList s12b, ComplexList s21b, ComplexList s22b)
        {
            try
            {
                //set data for embed/deemabed functions
                FloatComplex ET11X, S11Xd, KXd, MXd, NXd, TXd, WXd, XXd, YXd;
                FloatComplex ET22Xd, ET33Xd, S21Xd, S12Xd;
                
                int K;
                for (int i = 0; i < NPoints; i++)
                {
                    K = i;
                    ET11X = OCX[EDp][K] * OCX[EPpS][K] - OCX[ETpp][K];
                    S11Xd = (s11a[i] * s22a[i]) - (s21a[i] * s12a[i]);
                    ET22Xd = (s11b[i] * s22b[i]) - (s21b[i] * s12b[i]);
                    S21Xd = (OCX[EPpS][K] * s11a[i]) - S11Xd;
                    KXd = ((ET11X * s11a[i]) - (S11Xd * OCX[EDp][K])) / S21Xd;
                    MXd = (OCX[EPpS][K] - s22a[i]) / S21Xd;
                    NXd = s21a[i] * s12a[i] * OCX[ETpp][K] / (S21Xd * S21Xd);
                    TXd = s21b[i] * s12a[i] * OCX[ETxp][K] / ((OCX[EPpS][K] * s11a[i] - S11Xd) * (OCX[EPxL][K] * s11b[i] - ET22Xd));
                    // With the thru on the b side, WXd = (EPxL - 0)/(0 - (-1)) = EPxL, so the x
                    // load term passes through unchanged. XXd reduces to s21a*ETpx/(EPpL*s11a -
                    // detA), and TXd to s12a*ETxp/S21Xd.
                    WXd = (OCX[EPxL][K] - s22b[i]) / (s11b[i] * OCX[EPxL][K] - ET22Xd);
                    XXd = s21a[i] * s12b[i] * OCX[ETpx][K] / ((OCX[EPxS][K] * s11b[i] - ET22Xd) * (OCX[EPpL][K] * s11a[i] - S11Xd));
                    YXd = (OCX[EPpL][K] - s22a[i]) / (s11a[i] * OCX[EPpL][K] - S11Xd);

                    OCX[EDp][K] = KXd;
                    OCX[EPpS][K] = MXd;
                    OCX[ETpp][K] = NXd;
                    OCX[ETxp][K] = TXd;
                    OCX[EPxL][K] = WXd;
                    OCX[ETpx][K] = XXd;
                    OCX[EPpL][K] = YXd;
                }
            }
            catch
            {
                // Any exception in this loop is reported with the same fixed message text as
                // Emb_common_quad.
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }

      
    }
}
