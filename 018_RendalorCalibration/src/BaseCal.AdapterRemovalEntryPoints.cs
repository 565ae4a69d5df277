/*
 * Entry points that hand adapter data to an adapter-removal routine and bring the corrected
 * coefficients back into a collection of RF calibration error terms. Each public removal method
 * follows the same sequence. It records the A and B term lists through writeStandard under
 * prefixed names, then picks an adapter port and calls the matching AdapterRemoval routine. After
 * that it pulls the results into C with copyTermsIn or copyTermsIn_quad, and only then calls
 * copyOCXtoMT or copyOCXtoMTQuad. The shared NPoints field can be narrowed on the way, and the
 * helpers copy or remove single points across every error term of a collection.
 */
using System.Linq;
using AC_MiddleTierPublic;
using System.Dynamic;
using System.Security.Cryptography;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region RF Cal Entities
        /// <summary>
        /// Copies the point at fromindex of each listed error term in fromCol into the slot at
        /// index of the same term in toCol. When NPorts is 4 it copies forty terms: the twelve
        /// two-port terms plus twenty-eight port 3 and 4 terms. For any other NPorts value only the
        /// twelve are copied, and the rest of toCol is left as it was. The same collection can be
        /// passed as both arguments to move a point within it.
        /// </summary>
        private void copyTermsfrom_to(int fromindex, int index, AC_MiddleTierPublic.IRFCalCoefficientCollection fromCol, AC_MiddleTierPublic.IRFCalCoefficientCollection toCol)
        {
            // NOTE: Do NOT use P3 constants inside BaseCal.cs (OC, AP, and MT code)
            // Use the lines below for terms inside BaseCal and MT (OC, AP, MT)
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1, fromCol, toCol);
            // Each call copies one term only; the order of these calls does not matter because no
            // term reads another.
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP1S, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET11, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET21, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP2L, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX21, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP2S, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET22, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET12, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP1L, fromCol, toCol);
            copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX12, fromCol, toCol);
            // Only an exact value of 4 selects the extra terms; a three-port setting gets the
            // two-port set alone.
            if (NPorts == 4)
            {
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ED3, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ED4, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP3S, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP4S, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ExT33, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET44, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP3L, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EP4L, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET31, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX31, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EL3, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX13, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET41, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX41, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET14, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX14, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET32, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX32, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET23, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX23, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET42, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX42, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET24, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX24, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET43, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX43, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.ET34, fromCol, toCol);
                copyTermfrom_to(fromindex, index, AC_MiddleTierPublic.MTEnum.ErrorTerms.EX34, fromCol, toCol);
            }
        }

        /// <summary>
        /// Method to remove a measurement from the raw RF cal coefficient
        /// </summary>
        /// <param name="coeff">The raw RF cal coefficient from which to remove a single measurement</param>
        /// <param name="index">The index if the measurement to remove</param>
        public void RemoveRFCalCoefficient(AC_MiddleTierPublic.IRFCalCoefficientCollection coeff, int index)   // Call for each measurement to delete
        {
            // Steps through every enum value numerically from ED1 through EX12 inclusive, so which
            // terms lose a point depends on the enum's numeric order. Terms whose values fall
            // outside that range keep their length.
            for (AC_MiddleTierPublic.MTEnum.ErrorTerms error = AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1; error <= AC_MiddleTierPublic.MTEnum.ErrorTerms.EX12; error++)
            {
                // Removal shifts the later points down by one, so deleting several points needs
                // the indices taken in descending order or adjusted after each call.
                coeff[error].DataValue.RemoveAt(index);
            }
        }
        /// <summary>
        /// Assigns into a slot that already exists rather than growing the list, so both fromindex
        /// and index must be valid positions in their term's data before the call.
        /// </summary>
        private void copyTermfrom_to(int fromindex, int index, AC_MiddleTierPublic.MTEnum.ErrorTerms errorTerm,
                                    AC_MiddleTierPublic.IRFCalCoefficientCollection fromCol,
                                    AC_MiddleTierPublic.IRFCalCoefficientCollection toCol)
        {
            // Copies the stored value in one assignment; nothing else in toCol changes.
            toCol[errorTerm].DataValue[index] = fromCol[errorTerm].DataValue[fromindex];
        }
        #endregion RF Cal Entities

        #region Adapter Removal Stuff

        /// <summary>
        /// Method to remove an arbitrary adapter from a measurement using adapter cal standards
        /// </summary>
        /// <param name="A">Adapter raw coefficients (insides measurements)</param>
        /// <param name="B">Adapter flipped raw coefficients (outsides measurements)</param>
        /// <param name="C">
        /// Raw coefficients from a measurement having an adapter that we want to remove.
        /// (Not sure if it is guaranteed that C will be a measured cal or a transplanted cal).
        /// </param>
        /// <param name="adapterLength">Adapter length</param>
        /// <param name="adaptorPort">Adapter port</param>
        public void AdapterRemoval_AC(AC_MiddleTierPublic.IRFCalCoefficientCollection A, AC_MiddleTierPublic.IRFCalCoefficientCollection B, AC_MiddleTierPublic.IRFCalCoefficientCollection C,
                                     double adapterLength, AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum adaptorPort)
        {
            // Stores ten of A's terms under names made from "A" plus the term name, so
            // AdapterRemoval can find the insides set by those names. EX21 and EX12 are not
            // written.
            writeStandard("AED1", A[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("AED2", A[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("AEP1S", A[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("AEP2S", A[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("AET11", A[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("AET22", A[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("AET21", A[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("AET12", A[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("AEP2L", A[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("AEP1L", A[MTEnum.ErrorTerms.EP1L].DataValue);

            // The flipped set B is stored under the same names with a "B" prefix, which keeps it
            // apart from A's entries.
            writeStandard("BED1", B[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("BED2", B[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("BEP1S", B[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("BEP2S", B[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("BET11", B[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("BET22", B[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("BET21", B[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("BET12", B[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("BEP2L", B[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("BEP1L", B[MTEnum.ErrorTerms.EP1L].DataValue);

            // Scales the length by Light_Speed before it is passed on. With a length in metres and
            // Light_Speed in metres per second the result is a one-way delay in seconds: 0.03 m
            // over 3e8 m/s gives 1e-10 s. The manual overloads pass adapterLength on without this
            // division.
            adapterLength /= Light_Speed;

            // The true-thru choice comes from the calibrator's AC parameters at call time, so
            // changing that setting between calls changes how the same inputs are processed.
            bool useTrueThru = channelAccessPoint.TrCalibrator.ACParams.useTrueThru;
            // When the port is left on auto, port 2 is assumed; A stays the insides set.
            if (adaptorPort == MTEnum.AdaptorPortSelEnum.APORT_AUTO)
            {
                // default to APORT_PORT2
                adaptorPort = MTEnum.AdaptorPortSelEnum.APORT_PORT2;
            }
            // Reordering these arguments changes which set is treated as the adapter's
            // insides measurement.
            AdapterRemoval(A, B, C, adapterLength, adaptorPort, useTrueThru);

            // C is filled with the removal results before copyOCXtoMT runs, so reversing these two
            // calls would work from C's values as they were before the adapter was removed.
            copyTermsIn(C);
            copyOCXtoMT();
        }

        /// <summary>
        /// Method to remove an arbitrary adapter from a measurement using arbitrary scattering parameters.
        /// </summary>
        /// <param name="A">S-Parameters of the adapter (insides measurements)</param>
        /// <param name="B">S-Parameters of the adapter flipped (outsides measurements)</param>
        /// <param name="C">
        /// Raw coefficients from a measurement having an adapter that we want to remove.
        /// (Not sure if it is guaranteed that C will be a measured cal or a transplanted cal).
        /// </param>
        /// <param name="adapterLength">Adapter length</param>
        public void AdapterRemoval_Manual(AC_MiddleTierPublic.IRFCalCoefficientCollection A, AC_MiddleTierPublic.IRFCalCoefficientCollection B, AC_MiddleTierPublic.IRFCalCoefficientCollection C,
                                     double adapterLength)
        {
            // Narrows the shared NPoints field to the point count of A, so later steps do not
            // index past A's data. For example, with NPoints at 401 and A holding 201 points,
            // NPoints becomes 201. A larger A leaves NPoints unchanged. The narrowed value stays
            // in place after this call returns.
            if (NPoints > A.NumPoints)
            {
                
                NPoints = A.NumPoints;
            }
            // The manual path writes under "AM" and "BM" prefixes, so its entries are kept
            // separate from those written by AdapterRemoval_AC.
            writeStandard("AMED1", A[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("AMED2", A[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("AMEP1S", A[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("AMEP2S", A[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("AMET11", A[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("AMET22", A[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("AMET21", A[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("AMET12", A[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("AMEP2L", A[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("AMEP1L", A[MTEnum.ErrorTerms.EP1L].DataValue);

            // B here holds the flipped adapter's term lists, stored the same way as A with EX21
            // and EX12 left out.
            writeStandard("BMED1", B[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("BMED2", B[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("BMEP1S", B[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("BMEP2S", B[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("BMET11", B[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("BMET22", B[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("BMET21", B[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("BMET12", B[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("BMEP2L", B[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("BMEP1L", B[MTEnum.ErrorTerms.EP1L].DataValue);

            // The port is fixed at port 2 with no auto case, and this overload calls
            // AdapterRemoval without a true-thru argument.
            AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum adaptorPort = MTEnum.AdaptorPortSelEnum.APORT_PORT2;
            // The steps after this call follow the same order as in AdapterRemoval_AC: pull
            // results into C, then call copyOCXtoMT.
            AdapterRemoval(A, B, C, adapterLength, adaptorPort);
            copyTermsIn(C);
            copyOCXtoMT();
        }


        /// <summary>
        /// Method to remove an arbitrary adapter from a measurement using arbitrary scattering parameters.
        /// </summary>
        /// <param name="A">S-Parameters of the adapter (insides measurements)</param>
        /// <param name="B">S-Parameters of the adapter flipped (outsides measurements)</param>
        /// <param name="C">
        /// Raw coefficients from a measurement having an adapter that we want to remove.
        /// (Not sure if it is guaranteed that C will be a measured cal or a transplanted cal).
        /// </param>
        /// <param name="adapterLength">Adapter length</param>
        public void AdapterRemoval_Manual(AC_MiddleTierPublic.IRFCalCoefficientCollection A, AC_MiddleTierPublic.IRFCalCoefficientCollection B, AC_MiddleTierPublic.IRFCalCoefficientCollection C,
                                     double adapterLength, AC_MiddleTierPublic.MTEnum.CalPort myPortPair)
        {
            // Applies the same narrowing as the two-port overload, so NPoints never exceeds A's
            // point count when the quad routine runs.
            if (NPoints > A.NumPoints)
            {

                NPoints = A.NumPoints;
            }
            // The same "AM" and "BM" names are written as in the other manual overload, so a later
            // call of either one overwrites what the earlier one stored.
            writeStandard("AMED1", A[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("AMED2", A[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("AMEP1S", A[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("AMEP2S", A[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("AMET11", A[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("AMET22", A[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("AMET21", A[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("AMET12", A[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("AMEP2L", A[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("AMEP1L", A[MTEnum.ErrorTerms.EP1L].DataValue);

            writeStandard("BMED1", B[MTEnum.ErrorTerms.ED1].DataValue);
            writeStandard("BMED2", B[MTEnum.ErrorTerms.ED2].DataValue);
            writeStandard("BMEP1S", B[MTEnum.ErrorTerms.EP1S].DataValue);
            writeStandard("BMEP2S", B[MTEnum.ErrorTerms.EP2S].DataValue);
            writeStandard("BMET11", B[MTEnum.ErrorTerms.ET11].DataValue);
            writeStandard("BMET22", B[MTEnum.ErrorTerms.ET22].DataValue);
            writeStandard("BMET21", B[MTEnum.ErrorTerms.ET21].DataValue);
            writeStandard("BMET12", B[MTEnum.ErrorTerms.ET12].DataValue);
            writeStandard("BMEP2L", B[MTEnum.ErrorTerms.EP2L].DataValue);
            writeStandard("BMEP1L", B[MTEnum.ErrorTerms.EP1L].DataValue);

            // The port stays fixed at port 2, while myPortPair tells the quad routine which pair
            // of ports the adapter sits between.
            AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum adaptorPort = MTEnum.AdaptorPortSelEnum.APORT_PORT2;
            // The quad routine is paired with copyTermsIn_quad and copyOCXtoMTQuad. Mixing it with
            // the two-port copy methods would bring back only the twelve two-port terms.
            AdapterRemoval_quad(A, B, C, adapterLength, adaptorPort, myPortPair);
            copyTermsIn_quad(C);
            copyOCXtoMTQuad();
        }

        /// <summary>
        /// Reads forty named results, OC1 to OC40, into C's error terms through copyTermIn,
        /// following the fixed pairing listed below.
        /// </summary>
        private void copyTermsIn_quad(AC_MiddleTierPublic.IRFCalCoefficientCollection C)
        {
            // The numbers in these names follow the pairing here, not the order used by
            // copyTermsfrom_to. For example, OC13 goes to ED3 and OC25 to ED4, so a new term needs
            // its own name added at the matching position.
            copyTermIn("OC1", MTEnum.ErrorTerms.ED1, C);
            copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, C);
            copyTermIn("OC3", MTEnum.ErrorTerms.ET11, C);
            copyTermIn("OC4", MTEnum.ErrorTerms.ET21, C);
            copyTermIn("OC5", MTEnum.ErrorTerms.EP2L, C);
            copyTermIn("OC6", MTEnum.ErrorTerms.EX21, C);
            copyTermIn("OC7", MTEnum.ErrorTerms.ED2, C);
            copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, C);
            copyTermIn("OC9", MTEnum.ErrorTerms.ET22, C);
            copyTermIn("OC10", MTEnum.ErrorTerms.ET12, C);
            copyTermIn("OC11", MTEnum.ErrorTerms.EP1L, C);
            copyTermIn("OC12", MTEnum.ErrorTerms.EX12, C);
            copyTermIn("OC13", MTEnum.ErrorTerms.ED3, C);
            copyTermIn("OC14", MTEnum.ErrorTerms.ET31, C);
            copyTermIn("OC15", MTEnum.ErrorTerms.ET32, C);
            copyTermIn("OC16", MTEnum.ErrorTerms.EL3, C);
            copyTermIn("OC17", MTEnum.ErrorTerms.ET23, C);
            copyTermIn("OC18", MTEnum.ErrorTerms.ExT33, C);
            copyTermIn("OC19", MTEnum.ErrorTerms.EP3L, C);
            copyTermIn("OC20", MTEnum.ErrorTerms.EP3S, C);
            copyTermIn("OC21", MTEnum.ErrorTerms.EX31, C);
            copyTermIn("OC22", MTEnum.ErrorTerms.EX32, C);
            copyTermIn("OC23", MTEnum.ErrorTerms.EX13, C);
            copyTermIn("OC24", MTEnum.ErrorTerms.EX23, C);
            copyTermIn("OC25", MTEnum.ErrorTerms.ED4, C);
            copyTermIn("OC26", MTEnum.ErrorTerms.ET14, C);
            copyTermIn("OC27", MTEnum.ErrorTerms.ET41, C);
            copyTermIn("OC28", MTEnum.ErrorTerms.ET24, C);
            copyTermIn("OC29", MTEnum.ErrorTerms.ET42, C);
            copyTermIn("OC30", MTEnum.ErrorTerms.ET34, C);
            copyTermIn("OC31", MTEnum.ErrorTerms.ET43, C);
            copyTermIn("OC32", MTEnum.ErrorTerms.ET44, C);
            copyTermIn("OC33", MTEnum.ErrorTerms.EP4L, C);
            copyTermIn("OC34", MTEnum.ErrorTerms.EP4S, C);
            copyTermIn("OC35", MTEnum.ErrorTerms.EX14, C);
            copyTermIn("OC36", MTEnum.ErrorTerms.EX24, C);
            copyTermIn("OC37", MTEnum.ErrorTerms.EX34, C);
            copyTermIn("OC38", MTEnum.ErrorTerms.EX41, C);
            copyTermIn("OC39", MTEnum.ErrorTerms.EX42, C);
            copyTermIn("OC40", MTEnum.ErrorTerms.EX43, C);
        }

        #endregion Adapter Removal Stuff
    }
}
