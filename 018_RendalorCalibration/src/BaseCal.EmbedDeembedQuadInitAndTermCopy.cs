/*
 * Sets up four-port error-model fields and moves calibration error terms between local complex
 * vectors and coefficient tables. init_EDE_Quad fills the A-block fields from the measured
 * S-parameters in SA and the B-block fields from the S..c fields, using one of twelve port orders
 * chosen by myEDEPort. The copy methods move per-point values in both directions between
 * FloatComplexVector instances (the OCX array or vectors stored in m_HashTable) and coefficient
 * tables. NPoints bounds every copy loop, and some inbound copies are further limited by how many
 * points the source holds. Table copies read ChannelAccessPoint, so it must be set before they
 * run.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Error Model/Matrix Setup
        /// <summary>
        /// Reorders one four-port measurement and the matching S..c fields into positions a, b, c
        /// and d, so later code can use Aaa..Add and Baa..Bdd without knowing which physical ports
        /// were involved. The first branch that matches myEDEPort wins. If no branch matches, only
        /// ede_points changes and all 32 A/B fields keep their earlier values. SA is cast to
        /// IS2PData and IS3PData to reach the lower-order terms, so the object passed in must
        /// implement both interfaces or the cast throws InvalidCastException.
        /// </summary>
        private void init_EDE_Quad(IS4PData SA, MTEnum.CalPort myEDEPort)
        {
            // Stored before the branch test, so the point count is updated even when no port order
            // matches.
            ede_points = SA.NumPoints;
            // myEDEPort is compared twice here, as a cast of the ED3 constant and, in later
            // branches, as the plain integer values 1243, 1342, 1432, 2341, 2431 and 3421. Each
            // branch pairs one of these values with one fixed order.
            if (myEDEPort == (MTEnum.CalPort)ED3)
            {
                // Order a,b,c,d = ports 1,2,3,4 (identity). Each field Axy takes S at (port of x,
                // port of y); for example, Abc = S23.
                Aaa = ((IS2PData)SA).S11;
                Aab = ((IS2PData)SA).S12;
                Aac = ((IS3PData)SA).S13;
                Aad = SA.S14;
                Aba = ((IS2PData)SA).S21;
                Abb = ((IS2PData)SA).S22;
                Abc = ((IS3PData)SA).S23;
                Abd = SA.S24;
                Aca = ((IS3PData)SA).S31;
                Acb = ((IS3PData)SA).S32;
                Acc = ((IS3PData)SA).S33;
                Acd = SA.S34;
                Ada = SA.S41;
                Adb = SA.S42;
                Adc = SA.S43;
                Add = SA.S44;

                // The B block uses the same port order as the A block, so Bxy always pairs with
                // Axy. The same holds in every branch below.
                Baa = S11c;
                Bab = S12c;
                Bac = S13c;
                Bad = S14c;
                Bba = S21c;
                Bbb = S22c;
                Bbc = S23c;
                Bbd = S24c;
                Bca = S31c;
                Bcb = S32c;
                Bcc = S33c;
                Bcd = S34c;
                Bda = S41c;
                Bdb = S42c;
                Bdc = S43c;
                Bdd = S44c;
            }
            else if ((int)myEDEPort == 1243)
            {
                // Order a,b,c,d = ports 1,2,4,3. Positions c and d swap, so Aac = S14 and Acd =
                // S43.
                Aaa = ((IS2PData)SA).S11;
                Aab = ((IS2PData)SA).S12;
                Aac = SA.S14;
                Aad = ((IS3PData)SA).S13;
                Aba = ((IS2PData)SA).S21;
                Abb = ((IS2PData)SA).S22;
                Abc = SA.S24;
                Abd = ((IS3PData)SA).S23;
                Aca = SA.S41;
                Acb = SA.S42;
                Acc = SA.S44;
                Acd = SA.S43;
                Ada = ((IS3PData)SA).S31;
                Adb = ((IS3PData)SA).S32;
                Adc = SA.S34;
                Add = ((IS3PData)SA).S33;

                // Same 1,2,4,3 order applied to the S..c fields; for example, Bdc = S34c.
                Baa = S11c;
                Bab = S12c;
                Bac = S14c;
                Bad = S13c;
                Bba = S21c;
                Bbb = S22c;
                Bbc = S24c;
                Bbd = S23c;
                Bca = S41c;
                Bcb = S42c;
                Bcc = S44c;
                Bcd = S43c;
                Bda = S31c;
                Bdb = S32c;
                Bdc = S34c;
                Bdd = S33c;
            }
            else if (myEDEPort == (MTEnum.CalPort)ET31)
            {
                // Order a,b,c,d = ports 1,3,2,4. Positions b and c swap, so Aab = S13 and Aba =
                // S31.
                Aaa = ((IS2PData)SA).S11;
                Aab = ((IS3PData)SA).S13;
                Aac = ((IS2PData)SA).S12;
                Aad = SA.S14;
                Aba = ((IS3PData)SA).S31;
                Abb = ((IS3PData)SA).S33;
                Abc = ((IS3PData)SA).S32;
                Abd = SA.S34;
                Aca = ((IS2PData)SA).S21;
                Acb = ((IS3PData)SA).S23;
                Acc = ((IS2PData)SA).S22;
                Acd = SA.S24;
                Ada = SA.S41;
                Adb = SA.S43;
                Adc = SA.S42;
                Add = SA.S44;

                Baa = S11c;
                Bab = S13c;
                Bac = S12c;
                Bad = S14c;
                Bba = S31c;
                Bbb = S33c;
                Bbc = S32c;
                Bbd = S34c;
                Bca = S21c;
                Bcb = S23c;
                Bcc = S22c;
                Bcd = S24c;
                Bda = S41c;
                Bdb = S43c;
                Bdc = S42c;
                Bdd = S44c;
            }
            else if ((int)myEDEPort == 1342)
            {
                // Order a,b,c,d = ports 1,3,4,2. For example, Add = S22, because d maps to port 2.
                Aaa = ((IS2PData)SA).S11;
                Aab = ((IS3PData)SA).S13;
                Aac = SA.S14;
                Aad = ((IS2PData)SA).S12;
                Aba = ((IS3PData)SA).S31;
                Abb = ((IS3PData)SA).S33;
                Abc = SA.S34;
                Abd = ((IS3PData)SA).S32;
                Aca = SA.S41;
                Acb = SA.S43;
                Acc = SA.S44;
                Acd = SA.S42;
                Ada = ((IS2PData)SA).S21;
                Adb = ((IS3PData)SA).S23;
                Adc = SA.S24;
                Add = ((IS2PData)SA).S22;

                Baa = S11c;
                Bab = S13c;
                Bac = S14c;
                Bad = S12c;
                Bba = S31c;
                Bbb = S33c;
                Bbc = S34c;
                Bbd = S32c;
                Bca = S41c;
                Bcb = S43c;
                Bcc = S44c;
                Bcd = S42c;
                Bda = S21c;
                Bdb = S23c;
                Bdc = S24c;
                Bdd = S22c;
            }
            else if (myEDEPort == (MTEnum.CalPort)ET32)
            {
                // Order a,b,c,d = ports 1,4,2,3. For example, Abb = S44, because b maps to port 4.
                Aaa = ((IS2PData)SA).S11;
                Aab = SA.S14;
                Aac = ((IS2PData)SA).S12;
                Aad = ((IS3PData)SA).S13;
                Aba = SA.S41;
                Abb = SA.S44;
                Abc = SA.S42;
                Abd = SA.S43;
                Aca = ((IS2PData)SA).S21;
                Acb = SA.S24;
                Acc = ((IS2PData)SA).S22;
                Acd = ((IS3PData)SA).S23;
                Ada = ((IS3PData)SA).S31;
                Adb = SA.S34;
                Adc = ((IS3PData)SA).S32;
                Add = ((IS3PData)SA).S33;

                Baa = S11c;
                Bab = S14c;
                Bac = S12c;
                Bad = S13c;
                Bba = S41c;
                Bbb = S44c;
                Bbc = S42c;
                Bbd = S43c;
                Bca = S21c;
                Bcb = S24c;
                Bcc = S22c;
                Bcd = S23c;
                Bda = S31c;
                Bdb = S34c;
                Bdc = S32c;
                Bdd = S33c;
            }
            else if ((int)myEDEPort == 1432)
            {
                // Order a,b,c,d = ports 1,4,3,2. This is the reverse of the identity order after
                // port 1, so Abd = S42.
                Aaa = ((IS2PData)SA).S11;
                Aab = SA.S14;
                Aac = ((IS3PData)SA).S13;
                Aad = ((IS2PData)SA).S12;
                Aba = SA.S41;
                Abb = SA.S44;
                Abc = SA.S43;
                Abd = SA.S42;
                Aca = ((IS3PData)SA).S31;
                Acb = SA.S34;
                Acc = ((IS3PData)SA).S33;
                Acd = ((IS3PData)SA).S32;
                Ada = ((IS2PData)SA).S21;
                Adb = SA.S24;
                Adc = ((IS3PData)SA).S23;
                Add = ((IS2PData)SA).S22;

                Baa = S11c;
                Bab = S14c;
                Bac = S13c;
                Bad = S12c;
                Bba = S41c;
                Bbb = S44c;
                Bbc = S43c;
                Bbd = S42c;
                Bca = S31c;
                Bcb = S34c;
                Bcc = S33c;
                Bcd = S32c;
                Bda = S21c;
                Bdb = S24c;
                Bdc = S23c;
                Bdd = S22c;
            }
            else if (myEDEPort == (MTEnum.CalPort)EX23)
            {
                // Order a,b,c,d = ports 2,3,1,4. Port 2 moves to position a, so Aaa = S22 and Acc
                // = S11.
                Aaa = ((IS2PData)SA).S22;
                Aab = ((IS3PData)SA).S23;
                Aac = ((IS2PData)SA).S21;
                Aad = SA.S24;
                Aba = ((IS3PData)SA).S32;
                Abb = ((IS3PData)SA).S33;
                Abc = ((IS3PData)SA).S31;
                Abd = SA.S34;
                Aca = ((IS2PData)SA).S12;
                Acb = ((IS3PData)SA).S13;
                Acc = ((IS2PData)SA).S11;
                Acd = SA.S14;
                Ada = SA.S42;
                Adb = SA.S43;
                Adc = SA.S41;
                Add = SA.S44;

                Baa = S22c;
                Bab = S23c;
                Bac = S21c;
                Bad = S24c;
                Bba = S32c;
                Bbb = S33c;
                Bbc = S31c;
                Bbd = S34c;
                Bca = S12c;
                Bcb = S13c;
                Bcc = S11c;
                Bcd = S14c;
                Bda = S42c;
                Bdb = S43c;
                Bdc = S41c;
                Bdd = S44c;
            }
            else if ((int)myEDEPort == 2341)
            {
                // Order a,b,c,d = ports 2,3,4,1. This is a cyclic shift of the identity order, so
                // Aad = S21 and Add = S11.
                Aaa = ((IS2PData)SA).S22;
                Aab = ((IS3PData)SA).S23;
                Aac = SA.S24;
                Aad = ((IS2PData)SA).S21;
                Aba = ((IS3PData)SA).S32;
                Abb = ((IS3PData)SA).S33;
                Abc = SA.S34;
                Abd = ((IS3PData)SA).S31;
                Aca = SA.S42;
                Acb = SA.S43;
                Acc = SA.S44;
                Acd = SA.S41;
                Ada = ((IS2PData)SA).S12;
                Adb = ((IS3PData)SA).S13;
                Adc = SA.S14;
                Add = ((IS2PData)SA).S11;

                Baa = S22c;
                Bab = S23c;
                Bac = S24c;
                Bad = S21c;
                Bba = S32c;
                Bbb = S33c;
                Bbc = S34c;
                Bbd = S31c;
                Bca = S42c;
                Bcb = S43c;
                Bcc = S44c;
                Bcd = S41c;
                Bda = S12c;
                Bdb = S13c;
                Bdc = S14c;
                Bdd = S11c;
            }
            else if (myEDEPort == (MTEnum.CalPort)ED4)
            {
                // Order a,b,c,d = ports 2,4,1,3. For example, Abc = S41.
                Aaa = ((IS2PData)SA).S22;
                Aab = SA.S24;
                Aac = ((IS2PData)SA).S21;
                Aad = ((IS3PData)SA).S23;
                Aba = SA.S42;
                Abb = SA.S44;
                Abc = SA.S41;
                Abd = SA.S43;
                Aca = ((IS2PData)SA).S12;
                Acb = SA.S14;
                Acc = ((IS2PData)SA).S11;
                Acd = ((IS3PData)SA).S13;
                Ada = ((IS3PData)SA).S32;
                Adb = SA.S34;
                Adc = ((IS3PData)SA).S31;
                Add = ((IS3PData)SA).S33;

                Baa = S22c;
                Bab = S24c;
                Bac = S21c;
                Bad = S23c;
                Bba = S42c;
                Bbb = S44c;
                Bbc = S41c;
                Bbd = S43c;
                Bca = S12c;
                Bcb = S14c;
                Bcc = S11c;
                Bcd = S13c;
                Bda = S32c;
                Bdb = S34c;
                Bdc = S31c;
                Bdd = S33c;
            }
            else if ((int)myEDEPort == 2431)
            {
                // Order a,b,c,d = ports 2,4,3,1. For example, Acd = S31 and Bcd = S31c.
                Aaa = ((IS2PData)SA).S22;
                Aab = SA.S24;
                Aac = ((IS3PData)SA).S23;
                Aad = ((IS2PData)SA).S21;
                Aba = SA.S42;
                Abb = SA.S44;
                Abc = SA.S43;
                Abd = SA.S41;
                Aca = ((IS3PData)SA).S32;
                Acb = SA.S34;
                Acc = ((IS3PData)SA).S33;
                Acd = ((IS3PData)SA).S31;
                Ada = ((IS2PData)SA).S12;
                Adb = SA.S14;
                Adc = ((IS3PData)SA).S13;
                Add = ((IS2PData)SA).S11;

                Baa = S22c;
                Bab = S24c;
                Bac = S23c;
                Bad = S21c;
                Bba = S42c;
                Bbb = S44c;
                Bbc = S43c;
                Bbd = S41c;
                Bca = S32c;
                Bcb = S34c;
                Bcc = S33c;
                Bcd = S31c;
                Bda = S12c;
                Bdb = S14c;
                Bdc = S13c;
                Bdd = S11c;
            }
            else if (myEDEPort == (MTEnum.CalPort)EX14)
            {
                // Order a,b,c,d = ports 3,4,1,2. The two port pairs swap, so Aaa = S33 and Acc =
                // S11.
                Aaa = ((IS3PData)SA).S33;
                Aab = SA.S34;
                Aac = ((IS3PData)SA).S31;
                Aad = ((IS3PData)SA).S32;
                Aba = SA.S43;
                Abb = SA.S44;
                Abc = SA.S41;
                Abd = SA.S42;
                Aca = ((IS3PData)SA).S13;
                Acb = SA.S14;
                Acc = ((IS2PData)SA).S11;
                Acd = ((IS2PData)SA).S12;
                Ada = ((IS3PData)SA).S23;
                Adb = SA.S24;
                Adc = ((IS2PData)SA).S21;
                Add = ((IS2PData)SA).S22;

                Baa = S33c;
                Bab = S34c;
                Bac = S31c;
                Bad = S32c;
                Bba = S43c;
                Bbb = S44c;
                Bbc = S41c;
                Bbd = S42c;
                Bca = S13c;
                Bcb = S14c;
                Bcc = S11c;
                Bcd = S12c;
                Bda = S23c;
                Bdb = S24c;
                Bdc = S21c;
                Bdd = S22c;
            }
            else if ((int)myEDEPort == 3421)
            {
                // Order a,b,c,d = ports 3,4,2,1. This is the full reverse of the identity order,
                // so Aad = S31 and Add = S11.
                Aaa = ((IS3PData)SA).S33;
                Aab = SA.S34;
                Aac = ((IS3PData)SA).S32;
                Aad = ((IS3PData)SA).S31;
                Aba = SA.S43;
                Abb = SA.S44;
                Abc = SA.S42;
                Abd = SA.S41;
                Aca = ((IS3PData)SA).S23;
                Acb = SA.S24;
                Acc = ((IS2PData)SA).S22;
                Acd = ((IS2PData)SA).S21;
                Ada = ((IS3PData)SA).S13;
                Adb = SA.S14;
                Adc = ((IS2PData)SA).S12;
                Add = ((IS2PData)SA).S11;

                Baa = S33c;
                Bab = S34c;
                Bac = S32c;
                Bad = S31c;
                Bba = S43c;
                Bbb = S44c;
                Bbc = S42c;
                Bbd = S41c;
                Bca = S23c;
                Bcb = S24c;
                Bcc = S22c;
                Bcd = S21c;
                Bda = S13c;
                Bdb = S14c;
                Bdc = S12c;
                Bdd = S11c;
            }
            
        }
        #endregion

        #region External links to various procedures
        /// <summary>
        /// Pushes the computed OCX vectors into the channel's RF calibration table and then hands
        /// each named standard to writeStandard. The table step needs ChannelAccessPoint and is
        /// skipped when it is null. The writeStandard step runs in both cases.
        /// </summary>
        public void copyOCXtoMTQuad()
        {
            // copyTerm dereferences ChannelAccessPoint, so this guard keeps the table copies from
            // throwing when no channel is attached.
            if (ChannelAccessPoint != null)
            {
                // Each term is copied from OCX[n] to table entry (ErrorTerms)n, using the same
                // index on both sides. The 40 calls cover the numeric indices 0–9, 15 and 17 and
                // the named index constants.
                copyTerm(OCX[0], (MTEnum.ErrorTerms)0);
                copyTerm(OCX[1], (MTEnum.ErrorTerms)1);
                copyTerm(OCX[2], (MTEnum.ErrorTerms)2);
                copyTerm(OCX[6], (MTEnum.ErrorTerms)6);
                copyTerm(OCX[7], (MTEnum.ErrorTerms)7);
                copyTerm(OCX[8], (MTEnum.ErrorTerms)8);
                // Named constants such as ED3 serve both as the OCX array index and as the enum
                // value, so one constant keeps both sides in step.
                copyTerm(OCX[ED3], (MTEnum.ErrorTerms)ED3);
                copyTerm(OCX[EP3S], (MTEnum.ErrorTerms)EP3S);
                copyTerm(OCX[17], (MTEnum.ErrorTerms)17);
                copyTerm(OCX[ED4], (MTEnum.ErrorTerms)ED4);
                copyTerm(OCX[EP4S], (MTEnum.ErrorTerms)EP4S);
                copyTerm(OCX[ET44], (MTEnum.ErrorTerms)ET44);
                copyTerm(OCX[EP1L], (MTEnum.ErrorTerms)EP1L);
                copyTerm(OCX[4], (MTEnum.ErrorTerms)4);
                copyTerm(OCX[EP3L], (MTEnum.ErrorTerms)EP3L);
                copyTerm(OCX[EP4L], (MTEnum.ErrorTerms)EP4L);
                copyTerm(OCX[9], (MTEnum.ErrorTerms)9);
                // The EX-named entries go to the table only; the writeStandard list below has no
                // EX keys.
                copyTerm(OCX[EX12], (MTEnum.ErrorTerms)EX12);
                copyTerm(OCX[15], (MTEnum.ErrorTerms)15);
                copyTerm(OCX[EX13], (MTEnum.ErrorTerms)EX13);
                copyTerm(OCX[ET14], (MTEnum.ErrorTerms)ET14);
                copyTerm(OCX[EX14], (MTEnum.ErrorTerms)EX14);
                copyTerm(OCX[3], (MTEnum.ErrorTerms)3);
                copyTerm(OCX[5], (MTEnum.ErrorTerms)5);
                copyTerm(OCX[ET23], (MTEnum.ErrorTerms)ET23);
                copyTerm(OCX[EX23], (MTEnum.ErrorTerms)EX23);
                copyTerm(OCX[ET24], (MTEnum.ErrorTerms)ET24);
                copyTerm(OCX[EX24], (MTEnum.ErrorTerms)EX24);
                copyTerm(OCX[ET31], (MTEnum.ErrorTerms)ET31);
                copyTerm(OCX[EX31], (MTEnum.ErrorTerms)EX31);
                copyTerm(OCX[ET32], (MTEnum.ErrorTerms)ET32);
                copyTerm(OCX[EX32], (MTEnum.ErrorTerms)EX32);
                copyTerm(OCX[ET34], (MTEnum.ErrorTerms)ET34);
                copyTerm(OCX[EX34], (MTEnum.ErrorTerms)EX34);
                copyTerm(OCX[ET41], (MTEnum.ErrorTerms)ET41);
                copyTerm(OCX[EX41], (MTEnum.ErrorTerms)EX41);
                copyTerm(OCX[ET42], (MTEnum.ErrorTerms)ET42);
                copyTerm(OCX[EX42], (MTEnum.ErrorTerms)EX42);
                copyTerm(OCX[ET43], (MTEnum.ErrorTerms)ET43);
                copyTerm(OCX[EX43], (MTEnum.ErrorTerms)EX43);
                // Called only after the table copies succeed. Its body is empty here.
                release_calSetup();
            }
            // These 28 calls run whether or not ChannelAccessPoint exists. Each string key is
            // paired with the OCX index shown. For example, "ED2" reads OCX[6], and "ET33" reads
            // OCX[17].
            writeStandard("ED1", OCX[0]);
            writeStandard("ED2", OCX[6]);
            writeStandard("ED3", OCX[ED3]);
            writeStandard("ED4", OCX[ED4]);
            writeStandard("EP1S", OCX[1]);
            writeStandard("EP2S", OCX[7]);
            writeStandard("EP3S", OCX[EP3S]);
            writeStandard("EP4S", OCX[EP4S]);
            writeStandard("ET11", OCX[2]);
            writeStandard("ET22", OCX[8]);
            writeStandard("ET33", OCX[17]);
            writeStandard("ET44", OCX[ET44]);
            writeStandard("EP1L", OCX[EP1L]);
            writeStandard("EP2L", OCX[4]);
            writeStandard("EP3L", OCX[EP3L]);
            writeStandard("EP4L", OCX[EP4L]);
            writeStandard("ET12", OCX[9]);
            writeStandard("ET13", OCX[15]);
            writeStandard("ET14", OCX[ET14]);
            writeStandard("ET21", OCX[3]);
            writeStandard("ET23", OCX[ET23]);
            writeStandard("ET24", OCX[ET24]);
            writeStandard("ET31", OCX[ET31]);
            writeStandard("ET32", OCX[ET32]);
            writeStandard("ET34", OCX[ET34]);
            writeStandard("ET41", OCX[ET41]);
            writeStandard("ET42", OCX[ET42]);
            writeStandard("ET43", OCX[ET43]);

        }

        /// <summary>
        /// Empty body, so copyOCXtoMTQuad gets no extra effect from this call.
        /// </summary>
        private void release_calSetup()
        { }
        #endregion
        
        #region Copy Terms

        /// <summary>
        /// Writes the first NPoints values of fcv into the live table entry for errorTerms. Both
        /// fcv and the table's DataValue must hold at least NPoints entries.
        /// </summary>
        private void copyTerm(FloatComplexVector fcv, MTEnum.ErrorTerms errorTerms)
        {
            for (int i = 0; i < NPoints; i++)
            {
                ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[i] = fcv[i];
            }
        }
        /// <summary>
        /// Same loop as copyTerm, but the target is the factory coefficient table, so the live
        /// table is not touched.
        /// </summary>
        private void copyTermFactory(FloatComplexVector fcv, MTEnum.ErrorTerms errorTerms)
        {
            for (int i = 0; i < NPoints; i++)
            {
                ChannelAccessPoint.FactoryRFCalCoefficientsTable[errorTerms].DataValue[i] = fcv[i];
            }
        }

        /// <summary>
        /// Reverse of copyTerm. It overwrites the stored vector named by dataReference with NPoints
        /// values read from the live channel table. Only exact short keys in m_HashTable are
        /// accepted here; alias names are not looked up by this overload.
        /// </summary>
        public void copyTermIn(string dataReference, MTEnum.ErrorTerms errorTerms)
        {
            // The stored vector is updated in place, so every holder of the same
            // FloatComplexVector sees the new values.
            if (m_HashTable.ContainsKey(dataReference))
            {
                FloatComplexVector fcv = (FloatComplexVector)m_HashTable[dataReference];
                // The loop runs a full NPoints, so the table entry must have at least that many
                // points.
                for (int i = 0; i < NPoints; i++)
                {
                    fcv[i] = ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[i];
                }
            }
            else
            {
                // Unknown names fail loudly instead of being skipped, so a misspelled key stops
                // the copy.
                throw new CalException("CopyTermIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Writes fcv into a caller-supplied coefficient, then passes the same vector to
        /// writeStandard under key. The coefficient is filled before the standard is written.
        /// </summary>
        public void CopyTermOut(FloatComplexVector fcv, IRFCalCoefficient coeff, string key)
        {
            for (int i = 0; i < NPoints; i++)
            {
                // The first NPoints values are copied; coeff.DataValue must hold that many.
                coeff.DataValue[i] = fcv[i];
            }
            // Receives the whole vector, not only the NPoints values copied above.
            writeStandard(key, fcv);
        }

        /// <summary>
        /// Loads twelve stored vectors, "OC1" to "OC12", from the collection C, each from the enum
        /// index paired with it. These are indices 0 to 9, then EP1L and EX12.
        /// </summary>
        private void copyTermsIn(IRFCalCoefficientCollection C)
        {
            // Each call goes through the three-argument overload, so the copy length is clipped to
            // what C holds for that term.
            copyTermIn("OC1", (MTEnum.ErrorTerms)0, C);
            copyTermIn("OC2", (MTEnum.ErrorTerms)1, C);
            copyTermIn("OC3", (MTEnum.ErrorTerms)2, C);
            copyTermIn("OC4", (MTEnum.ErrorTerms)3, C);
            copyTermIn("OC5", (MTEnum.ErrorTerms)4, C);
            copyTermIn("OC6", (MTEnum.ErrorTerms)5, C);
            copyTermIn("OC7", (MTEnum.ErrorTerms)6, C);
            copyTermIn("OC8", (MTEnum.ErrorTerms)7, C);
            copyTermIn("OC9", (MTEnum.ErrorTerms)8, C);
            copyTermIn("OC10", (MTEnum.ErrorTerms)9, C);
            // "OC11" and "OC12" break the sequential numbering and read the EP1L and EX12 entries.
            copyTermIn("OC11", (MTEnum.ErrorTerms)EP1L, C);
            copyTermIn("OC12", (MTEnum.ErrorTerms)EX12, C);
        }

        /// <summary>
        /// Copies in error terms, overriding the current data.
        /// </summary>
        /// <param name="termsIn">Error terms to be copied in, keyed by name</param>
        /// <param name="numPoints">Number of points available in each term</param>
        public void CopyTermIn(IDictionary<string, IRFCalCoefficient> termsIn, int numPoints)
        {
            // minPoints = min(NPoints, numPoints). For example, with NPoints = 201 and numPoints =
            // 101, 101 values are copied per term and entries 101 to 200 keep their old data.
            int minPoints = NPoints;
            if (minPoints > numPoints)
            {
                minPoints = numPoints;
            }
            // Terms are applied in the dictionary's enumeration order. An unknown key throws
            // partway through, leaving the terms copied before it already overwritten.
            foreach (var coeff in termsIn)
            {
                // A short key is tried first. The alias lookup below is reached only when the key
                // is not itself a stored vector name.
                if (m_HashTable.ContainsKey(coeff.Key))
                {
                    // Key is a short term, e.g., "OC1"
                    var fcv = (FloatComplexVector)m_HashTable[coeff.Key];

                    for (int i = 0; i < minPoints; ++i)
                    {
                        fcv[i] = coeff.Value.DataValue[i];
                    }
                }
                else if (m_HashTable.ContainsKey(m_aliasTable[coeff.Key]))
                {
                    // Key is a long term, e.g. "EDL1"
                    var fcv = (FloatComplexVector)m_HashTable[m_aliasTable[coeff.Key]];

                    // The alias table turns a long name into a short key, and the vector under
                    // that short key receives the same clipped copy as the short-key branch.
                    for (int i = 0; i < minPoints; ++i)
                    {
                        fcv[i] = coeff.Value.DataValue[i];
                    }
                }
                else
                {
                    // Thrown when neither the key nor its alias target names a stored vector.
                    throw new CalException("CopyTermIn function does not know " + coeff.Key);
                }
            }
        }
        /// <summary>
        /// Copies in error terms, overriding the current data.
        /// </summary>
        /// <param name="dataReference">Name of term to be updated</param>
        /// <param name="errorTerms">ErrorTerms enumaration</param>
        /// <param name="C">Collection of error terms</param>
        public void copyTermIn(string dataReference, MTEnum.ErrorTerms errorTerms, IRFCalCoefficientCollection C)
        {
            // minPoints = min(NPoints, point count of C[errorTerms]). For example, with NPoints =
            // 401 and a term holding 201 points, only indices 0 to 200 are overwritten.
            int minPoints = NPoints;
            // Clipping to the source count keeps the read of C[errorTerms].DataValue within its
            // range when the collection holds fewer points than NPoints.
            if (minPoints > C[errorTerms].DataValue.Count)
            {
                minPoints = C[errorTerms].DataValue.Count;
            }
            // As in the dictionary overload, the short name is checked before the alias, so a name
            // present in both resolves to the short-key vector.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Key is a short term, e.g., "OC1"
                FloatComplexVector fcv = (FloatComplexVector)m_HashTable[dataReference];
                for (int i = 0; i < minPoints; i++)
                {
                    fcv[i] = C[errorTerms].DataValue[i];
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Key is a long term, e.g. "EDL1"
                FloatComplexVector fcv = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                // Copies into the vector stored under the alias's short key; the source is the
                // same collection entry as in the short-key branch.
                for (int i = 0; i < minPoints; i++)
                {
                    fcv[i] = C[errorTerms].DataValue[i];
                }
            }
            else
            {
                // Reached when dataReference is neither a short key nor an alias of one. No vector
                // is changed before this throw.
                throw new CalException("CopyTermIn function does not know " + dataReference);
            }
        }

        #endregion
    }
}
