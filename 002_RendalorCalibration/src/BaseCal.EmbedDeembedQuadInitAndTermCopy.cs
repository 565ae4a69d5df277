/*
 * Moves calibration error terms between three places: the OCX vectors, the channel's live and
 * factory coefficient tables reached through ChannelAccessPoint, and named vectors held in
 * m_HashTable. It also loads the four-port A and B matrices used for embedding and de-embedding.
 * copyOCXtoMTQuad and copyTerm push OCX data out to the live table, and copyMTTermtoOCX takes
 * interleaved floats back into both the table and OCX. The copyTermIn overloads fill m_HashTable
 * vectors from a table. The copy loops run over NPoints, so every vector and table entry they
 * touch must hold at least that many points.
 */
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Fills the sixteen A fields from the measured matrix SA and the sixteen B fields from the
        /// S??c fields. The ports are reordered so that the pair selected by myEDEPort sits at
        /// positions a and b, and the other two follow in ascending order. Both matrices use the
        /// same order, so A and B stay aligned entry by entry. If myEDEPort is none of the six
        /// values tested, only ede_points changes and the A and B fields keep whatever they held
        /// before.
        /// </summary>
        private void init_EDE_Quad(IS4PData SA,CalPortBit myEDEPort)
        {
            // ede_points is taken from SA, not from NPoints, so it follows the point count of the
            // data passed in.
            ede_points = SA.NumPoints;
            // Port order 1, 2, 3, 4, so every entry copies straight across.
            if (myEDEPort == CalPortBit.Port3)
            {
                Aaa = SA.S11; Aab = SA.S12; Aac = SA.S13; Aad = SA.S14;
                Aba = SA.S21; Abb = SA.S22; Abc = SA.S23; Abd = SA.S24;
                Aca = SA.S31; Acb = SA.S32; Acc = SA.S33; Acd = SA.S34;
                Ada = SA.S41; Adb = SA.S42; Adc = SA.S43; Add = SA.S44;
                Baa = S11c; Bab = S12c; Bac = S13c; Bad = S14c;
                Bba = S21c; Bbb = S22c; Bbc = S23c; Bbd = S24c;
                Bca = S31c; Bcb = S32c; Bcc = S33c; Bcd = S34c;
                Bda = S41c; Bdb = S42c; Bdc = S43c; Bdd = S44c;

            }
            else  if (myEDEPort == CalPortBit.Port5)
            {
                // Port order 1, 3, 2, 4: positions a and b hold ports 1 and 3, so Aab is S13 and
                // Abb is S33.
                Aaa = SA.S11; Aab = SA.S13; Aac = SA.S12; Aad = SA.S14;
                Aba = SA.S31; Abb = SA.S33; Abc = SA.S32; Abd = SA.S34;
                Aca = SA.S21; Acb = SA.S23; Acc = SA.S22; Acd = SA.S24;
                Ada = SA.S41; Adb = SA.S43; Adc = SA.S42; Add = SA.S44;
                Baa = S11c; Bab = S13c; Bac = S12c; Bad = S14c;
                Bba = S31c; Bbb = S33c; Bbc = S32c; Bbd = S34c;
                Bca = S21c; Bcb = S23c; Bcc = S22c; Bcd = S24c;
                Bda = S41c; Bdb = S43c; Bdc = S42c; Bdd = S44c;
            }
            else if (myEDEPort == CalPortBit.Port9)
            {
                // Port order 1, 4, 2, 3: Abb is S44 and Acc is S22.
                Aaa = SA.S11; Aab = SA.S14; Aac = SA.S12; Aad = SA.S13;
                Aba = SA.S41; Abb = SA.S44; Abc = SA.S42; Abd = SA.S43;
                Aca = SA.S21; Acb = SA.S24; Acc = SA.S22; Acd = SA.S23;
                Ada = SA.S31; Adb = SA.S34; Adc = SA.S32; Add = SA.S33;
                Baa = S11c; Bab = S14c; Bac = S12c; Bad = S13c;
                Bba = S41c; Bbb = S44c; Bbc = S42c; Bbd = S43c;
                Bca = S21c; Bcb = S24c; Bcc = S22c; Bcd = S23c;
                Bda = S31c; Bdb = S34c; Bdc = S32c; Bdd = S33c;
            }
            else if (myEDEPort == CalPortBit.Port6)
            {
                // Port order 2, 3, 1, 4: Aaa is S22 and Acc is S11.
                Aaa = SA.S22; Aab = SA.S23; Aac = SA.S21; Aad = SA.S24;
                Aba = SA.S32; Abb = SA.S33; Abc = SA.S31; Abd = SA.S34;
                Aca = SA.S12; Acb = SA.S13; Acc = SA.S11; Acd = SA.S14;
                Ada = SA.S42; Adb = SA.S43; Adc = SA.S41; Add = SA.S44;
                Baa = S22c; Bab = S23c; Bac = S21c; Bad = S24c;
                Bba = S32c; Bbb = S33c; Bbc = S31c; Bbd = S34c;
                Bca = S12c; Bcb = S13c; Bcc = S11c; Bcd = S14c;
                Bda = S42c; Bdb = S43c; Bdc = S41c; Bdd = S44c;
            }
            else if (myEDEPort == CalPortBit.Port10)
            {
                // Port order 2, 4, 1, 3: Abb is S44 and Add is S33.
                Aaa = SA.S22; Aab = SA.S24; Aac = SA.S21; Aad = SA.S23;
                Aba = SA.S42; Abb = SA.S44; Abc = SA.S41; Abd = SA.S43;
                Aca = SA.S12; Acb = SA.S14; Acc = SA.S11; Acd = SA.S13;
                Ada = SA.S32; Adb = SA.S34; Adc = SA.S31; Add = SA.S33;
                Baa = S22c; Bab = S24c; Bac = S21c; Bad = S23c;
                Bba = S42c; Bbb = S44c; Bbc = S41c; Bbd = S43c;
                Bca = S12c; Bcb = S14c; Bcc = S11c; Bcd = S13c;
                Bda = S32c; Bdb = S34c; Bdc = S31c; Bdd = S33c;
            }
            else if (myEDEPort == CalPortBit.Port12)
            {
                // Port order 3, 4, 1, 2: Aaa is S33 and Add is S22.
                Aaa = SA.S33; Aab = SA.S34; Aac = SA.S31; Aad = SA.S32;
                Aba = SA.S43; Abb = SA.S44; Abc = SA.S41; Abd = SA.S42;
                Aca = SA.S13; Acb = SA.S14; Acc = SA.S11; Acd = SA.S12;
                Ada = SA.S23; Adb = SA.S24; Adc = SA.S21; Add = SA.S22;
                Baa = S33c; Bab = S34c; Bac = S31c; Bad = S32c;
                Bba = S43c; Bbb = S44c; Bbc = S41c; Bbd = S42c;
                Bca = S13c; Bcb = S14c; Bcc = S11c; Bcd = S12c;
                Bda = S23c; Bdb = S24c; Bdc = S21c; Bdd = S22c;
            }
        }
        /// <summary>
        /// When a channel is attached, writes forty OCX error terms into its live coefficient
        /// table. It then hands 28 of them, by name, to writeStandard whether or not a channel is
        /// attached. The twelve EX terms only go to the table and are never passed to
        /// writeStandard.
        /// </summary>
        public void copyOCXtoMTQuad()
        {
            // Without a channel there is no table to fill, so the copy and release_calSetup are
            // skipped and only the writeStandard calls run.
            if (ChannelAccessPoint != null)
            {               
                copyTerm(OCX[ED1], ErrorTerms.ED1);
                copyTerm(OCX[EP1S], ErrorTerms.EP1S);
                copyTerm(OCX[ET11], ErrorTerms.ET11);
                copyTerm(OCX[ED2], ErrorTerms.ED2);
                copyTerm(OCX[EP2S], ErrorTerms.EP2S);
                copyTerm(OCX[ET22], ErrorTerms.ET22);
                copyTerm(OCX[ED3], ErrorTerms.ED3);
                copyTerm(OCX[EP3S], ErrorTerms.EP3S);
                copyTerm(OCX[ET33], ErrorTerms.ET33);
                copyTerm(OCX[ED4], ErrorTerms.ED4);
                copyTerm(OCX[EP4S], ErrorTerms.EP4S);
                copyTerm(OCX[ET44], ErrorTerms.ET44);
                copyTerm(OCX[EP1L], ErrorTerms.EP1L);
                copyTerm(OCX[EP2L], ErrorTerms.EP2L);
                copyTerm(OCX[EP3L], ErrorTerms.EP3L);
                copyTerm(OCX[EP4L], ErrorTerms.EP4L);
                copyTerm(OCX[ET12], ErrorTerms.ET12);
                // EX terms use literal OCX indices rather than named ones. copyMTTermtoOCX maps
                // each EX term back to the same index, for example EX12 to 11 and EX21 to 5, so a
                // change here needs the matching change there.
                copyTerm(OCX[11], ErrorTerms.EX12);
                copyTerm(OCX[ET13], ErrorTerms.ET13);
                copyTerm(OCX[22], ErrorTerms.EX13);
                copyTerm(OCX[ET14], ErrorTerms.ET14);
                copyTerm(OCX[34], ErrorTerms.EX14);
                copyTerm(OCX[ET21], ErrorTerms.ET21);
                copyTerm(OCX[5], ErrorTerms.EX21);
                copyTerm(OCX[ET23], ErrorTerms.ET23);
                copyTerm(OCX[23], ErrorTerms.EX23);
                copyTerm(OCX[ET24], ErrorTerms.ET24);
                copyTerm(OCX[35], ErrorTerms.EX24);
                copyTerm(OCX[ET31], ErrorTerms.ET31);
                copyTerm(OCX[20], ErrorTerms.EX31);
                copyTerm(OCX[ET32], ErrorTerms.ET32);
                copyTerm(OCX[21], ErrorTerms.EX32);
                copyTerm(OCX[ET34], ErrorTerms.ET34);
                copyTerm(OCX[36], ErrorTerms.EX34);
                copyTerm(OCX[ET41], ErrorTerms.ET41);
                copyTerm(OCX[37], ErrorTerms.EX41);
                copyTerm(OCX[ET42], ErrorTerms.ET42);
                copyTerm(OCX[38], ErrorTerms.EX42);
                copyTerm(OCX[ET43], ErrorTerms.ET43);
                copyTerm(OCX[39], ErrorTerms.EX43);
                // Runs only after all forty terms have been copied into the table.
                release_calSetup();
            }
            // These calls are grouped by term kind: all ED, then EP?S, the diagonal ET, EP?L, then
            // the off-diagonal ET terms.
            writeStandard("ED1",OCX[ED1]);
            writeStandard("ED2",OCX[ED2]);
            writeStandard("ED3", OCX[ED3]);
            writeStandard("ED4", OCX[ED4]);
            writeStandard("EP1S", OCX[EP1S]);
            writeStandard("EP2S", OCX[EP2S]);
            writeStandard("EP3S", OCX[EP3S]);
            writeStandard("EP4S", OCX[EP4S]);
            writeStandard("ET11", OCX[ET11]);
            writeStandard("ET22", OCX[ET22]);
            writeStandard("ET33", OCX[ET33]);
            writeStandard("ET44", OCX[ET44]);
            writeStandard("EP1L", OCX[EP1L]);
            writeStandard("EP2L", OCX[EP2L]);
            writeStandard("EP3L", OCX[EP3L]);
            writeStandard("EP4L", OCX[EP4L]);
            writeStandard("ET12", OCX[ET12]);
            writeStandard("ET13", OCX[ET13]);
            writeStandard("ET14", OCX[ET14]);
            writeStandard("ET21", OCX[ET21]);
            writeStandard("ET23", OCX[ET23]);
            writeStandard("ET24", OCX[ET24]);
            writeStandard("ET31", OCX[ET31]);
            writeStandard("ET32", OCX[ET32]);
            writeStandard("ET34", OCX[ET34]);
            writeStandard("ET41", OCX[ET41]);
            writeStandard("ET42", OCX[ET42]);
            writeStandard("ET43", OCX[ET43]);
        }
        private void release_calSetup()
        {
        }
        /// <summary>
        /// Overwrites points 0 to NPoints-1 of the live table entry for errorTerms with the values
        /// in fcv. Points of fcv past NPoints are ignored, so fcv must hold at least NPoints
        /// points.
        /// </summary>
        protected void copyTerm(FloatComplexVector fcv, ErrorTerms errorTerms)
        {
            for (int n = 0; n < NPoints; n++)
            {
                ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[n] = fcv[n];
            }
        }

        /// <summary>
        /// Same copy as copyTerm, but into the factory table, so the live table is left untouched.
        /// </summary>
        protected void copyTermFactory(FloatComplexVector fcv, ErrorTerms errorTerms)
        {
            for (int n = 0; n < NPoints; n++)
            {
                ChannelAccessPoint.FactoryRFCalCoefficientsTable[errorTerms].DataValue[n] = fcv[n];
            }
        }

        /// <summary>
        /// Reverse of copyTerm: reads NPoints points from the live table into the vector that
        /// m_HashTable holds under dataReference, overwriting it in place. It throws CalException
        /// when the name is absent and, unlike the three-argument overload, never consults
        /// m_aliasTable.
        /// </summary>
        public void copyTermIn(string dataReference,ErrorTerms errorTerms)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                // The cast assumes the stored object is a FloatComplexVector. The loop writes into
                // that stored vector itself, so nothing has to be put back into m_HashTable.
                FloatComplexVector term = (FloatComplexVector)m_HashTable[dataReference];
                for (int n = 0; n < NPoints; n++)
                {
                    term[n] = ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[n];
                }
            }
            else throw new CalException("CopyTermIn function does not know " + dataReference);
        }
        /// <summary>
        /// Loads twelve terms, all of them for ports 1 and 2, from collection C into the vectors
        /// named OC1 through OC12. The first name that cannot be resolved throws, leaving the
        /// vectors filled before it already overwritten.
        /// </summary>
        private void copyTermsIn(IRFCalCoefficientCollection C)
        {
            copyTermIn("OC1", ErrorTerms.ED1, C); copyTermIn("OC2", ErrorTerms.EP1S, C); copyTermIn("OC3", ErrorTerms.ET11, C); copyTermIn("OC4", ErrorTerms.ET21, C); copyTermIn("OC5", ErrorTerms.EP2L, C);
            copyTermIn("OC6", ErrorTerms.EX21, C); copyTermIn("OC7", ErrorTerms.ED2, C); copyTermIn("OC8", ErrorTerms.EP2S, C); copyTermIn("OC9", ErrorTerms.ET22, C); copyTermIn("OC10", ErrorTerms.ET12, C);
            copyTermIn("OC11", ErrorTerms.EP1L, C); copyTermIn("OC12", ErrorTerms.EX12, C);
        }


        /// <summary>
        /// Works like the two-argument overload but reads from the given collection C. When
        /// dataReference is not a key of m_HashTable, it tries the name that m_aliasTable maps it
        /// to before throwing CalException.
        /// </summary>
        public void copyTermIn(string dataReference, ErrorTerms errorTerms,IRFCalCoefficientCollection C)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                FloatComplexVector term = (FloatComplexVector)m_HashTable[dataReference];
                for (int n = 0; n < NPoints; n++)
                {
                    term[n] = C[errorTerms].DataValue[n];
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // The alias lookup is repeated to fetch the vector, so the alias must name a
                // FloatComplexVector stored in m_HashTable.
                FloatComplexVector term = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                for (int n = 0; n < NPoints; n++)
                {
                    term[n] = C[errorTerms].DataValue[n];
                }
            }

            else throw new CalException("CopyTermIn function does not know " + dataReference);
        }        public bool copyMTTermtoOCX(float[] fcv, ErrorTerms errorTerms)
        {
            // Splits fcv, laid out as real and imaginary pairs, into NPoints complex values. Each
            // value goes to both the live table and the matching OCX vector. If the length does
            // not fit, it returns false and writes nothing.
            bool success = true;
            // This check uses integer division: with NPoints 201, 402 floats pass, and so do 403,
            // whose last float is never read, while 400 fails.
            if (NPoints == fcv.Length / 2)
            {
                int i = 0;
                float real = 0, img = 0;
                for (int n = 0; n < NPoints; n++)
                {
                    // i advances twice per point, so point n reads fcv[2n] as the real part and
                    // fcv[2n+1] as the imaginary part.
                    real = fcv[i++];
                    img = fcv[i++];
                    FloatComplex term = new FloatComplex(real, img);
                    // The table entry is written for every errorTerms value. A value with no case
                    // in the switch below updates only the table and leaves OCX unchanged.
                    ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[n] = term;
                    switch (errorTerms)
                    {
                        case ErrorTerms.ED1: OCX[ED1][n] = term; break;
                        case ErrorTerms.ED2: OCX[ED2][n] = term; break;
                        case ErrorTerms.ED3: OCX[ED3][n] = term; break;
                        case ErrorTerms.ED4: OCX[ED4][n] = term; break;
                        case ErrorTerms.EP1S: OCX[EP1S][n] = term; break;
                        case ErrorTerms.EP2S: OCX[EP2S][n] = term; break;
                        case ErrorTerms.EP3S: OCX[EP3S][n] = term; break;
                        case ErrorTerms.EP4S: OCX[EP4S][n] = term; break;
                        case ErrorTerms.ET11: OCX[ET11][n] = term; break;
                        case ErrorTerms.ET22: OCX[ET22][n] = term; break;
                        case ErrorTerms.ET33: OCX[ET33][n] = term; break;
                        case ErrorTerms.ET44: OCX[ET44][n] = term; break;
                        case ErrorTerms.EP1L: OCX[EP1L][n] = term; break;
                        case ErrorTerms.EP2L: OCX[EP2L][n] = term; break;
                        case ErrorTerms.EP3L: OCX[EP3L][n] = term; break;
                        case ErrorTerms.EP4L: OCX[EP4L][n] = term; break;
                        case ErrorTerms.ET12: OCX[ET12][n] = term; break;
                        case ErrorTerms.ET13: OCX[ET13][n] = term; break;
                        case ErrorTerms.ET14: OCX[ET14][n] = term; break;
                        case ErrorTerms.ET21: OCX[ET21][n] = term; break;
                        case ErrorTerms.ET23: OCX[ET23][n] = term; break;
                        case ErrorTerms.ET24: OCX[ET24][n] = term; break;
                        case ErrorTerms.ET31: OCX[ET31][n] = term; break;
                        case ErrorTerms.ET32: OCX[ET32][n] = term; break;
                        case ErrorTerms.ET34: OCX[ET34][n] = term; break;
                        case ErrorTerms.ET41: OCX[ET41][n] = term; break;
                        case ErrorTerms.ET42: OCX[ET42][n] = term; break;
                        case ErrorTerms.ET43: OCX[ET43][n] = term; break;

                        // These literal indices must match the EX mapping in copyOCXtoMTQuad, or a
                        // round trip would land terms in different OCX slots.
                        case ErrorTerms.EX12: OCX[11][n] = term; break;
                        case ErrorTerms.EX13: OCX[22][n] = term; break;
                        case ErrorTerms.EX14: OCX[34][n] = term; break;
                        case ErrorTerms.EX21: OCX[5][n] = term; break;
                        case ErrorTerms.EX23: OCX[23][n] = term; break;
                        case ErrorTerms.EX24: OCX[35][n] = term; break;
                        case ErrorTerms.EX31: OCX[20][n] = term; break;
                        case ErrorTerms.EX32: OCX[21][n] = term; break;
                        case ErrorTerms.EX34: OCX[36][n] = term; break;
                        case ErrorTerms.EX41: OCX[37][n] = term; break;
                        case ErrorTerms.EX42: OCX[38][n] = term; break;
                        case ErrorTerms.EX43: OCX[39][n] = term; break;
                    }
                }
            }
            else success = false;
            // success is false only when the length check failed; true means all NPoints points
            // were written.
            return success;
        }

        /// <summary>
        /// Passes the three collections and xfreq unchanged to MergeFreqs, which decides how they
        /// are combined.
        /// </summary>
        public void MergeCal(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double xfreq)
        {
            MergeFreqs(A, B, C, xfreq);
        }

    }
}
