/*
 * Reorders four-port calibration data to match a chosen dominant port path, and chooses one of
 * four candidate square-root matrices by phase. setupMeasuredData_4Port builds a dictionary of
 * measured ratios with its port numbers relabelled. rootChoice_typeG compares the phase of four
 * candidates against a reference angle, using IndexSort to rank them, and breaks near-ties with a
 * residual test. The GMapPhaseLocalized methods return one S-parameter list from a four-port data
 * object, either with the name it asks for or with ports 3 and 4 exchanged. The methods keep no
 * shared state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using System.Collections;
namespace Rendalor.Calibration
{
    #region Scattering Base Calibration    
    public partial class BaseCal
    {
        #region function comment headers

        /// <summary>
        /// Returns a dictionary in which each of the 16 keys from C11 to C44 holds the ratio data
        /// that the input stores under a relabelled key. Each case is one port permutation applied
        /// to both indices. Every mapped case reads all 16 source keys, so any missing key makes
        /// the indexer throw KeyNotFoundException. The output entries are the same IRatioData
        /// references as the input's.
        /// </summary>
        private IDictionary<MTEnum.SparamTableEnum, IRatioData> setupMeasuredData_4Port(IDictionary<MTEnum.SparamTableEnum, IRatioData> dictionary, MTEnum.MultiStandardDominantPath portchoice)
        {
            IDictionary<MTEnum.SparamTableEnum, IRatioData> temp = new Dictionary<MTEnum.SparamTableEnum, IRatioData>();
            switch (portchoice)
            {
                // Ports 2 and 4 exchange places and ports 1 and 3 stay put. For example, output
                // C41 reads input C21, output C22 reads C44, and output C13 keeps C13.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P3DOMINANT_112:
                    temp.Add(MTEnum.SparamTableEnum.C31, dictionary[MTEnum.SparamTableEnum.C31]);
                    temp.Add(MTEnum.SparamTableEnum.C41, dictionary[MTEnum.SparamTableEnum.C21]);
                    temp.Add(MTEnum.SparamTableEnum.C32, dictionary[MTEnum.SparamTableEnum.C34]);
                    temp.Add(MTEnum.SparamTableEnum.C42, dictionary[MTEnum.SparamTableEnum.C24]);
                    temp.Add(MTEnum.SparamTableEnum.C21, dictionary[MTEnum.SparamTableEnum.C41]);
                    temp.Add(MTEnum.SparamTableEnum.C43, dictionary[MTEnum.SparamTableEnum.C23]);
                    temp.Add(MTEnum.SparamTableEnum.C13, dictionary[MTEnum.SparamTableEnum.C13]);
                    temp.Add(MTEnum.SparamTableEnum.C23, dictionary[MTEnum.SparamTableEnum.C43]);
                    temp.Add(MTEnum.SparamTableEnum.C14, dictionary[MTEnum.SparamTableEnum.C12]);
                    temp.Add(MTEnum.SparamTableEnum.C24, dictionary[MTEnum.SparamTableEnum.C42]);
                    temp.Add(MTEnum.SparamTableEnum.C12, dictionary[MTEnum.SparamTableEnum.C14]);
                    temp.Add(MTEnum.SparamTableEnum.C34, dictionary[MTEnum.SparamTableEnum.C32]);
                    temp.Add(MTEnum.SparamTableEnum.C11, dictionary[MTEnum.SparamTableEnum.C11]);
                    temp.Add(MTEnum.SparamTableEnum.C22, dictionary[MTEnum.SparamTableEnum.C44]);
                    temp.Add(MTEnum.SparamTableEnum.C33, dictionary[MTEnum.SparamTableEnum.C33]);
                    temp.Add(MTEnum.SparamTableEnum.C44, dictionary[MTEnum.SparamTableEnum.C22]);
                    break;
                // Ports 2 and 3 exchange places. For example, output C31 reads input C21, output
                // C22 reads C33, and C41 and C44 stay as they are.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P3DOMINANT_213:
                    temp.Add(MTEnum.SparamTableEnum.C31, dictionary[MTEnum.SparamTableEnum.C21]);
                    temp.Add(MTEnum.SparamTableEnum.C41, dictionary[MTEnum.SparamTableEnum.C41]);
                    temp.Add(MTEnum.SparamTableEnum.C32, dictionary[MTEnum.SparamTableEnum.C23]);
                    temp.Add(MTEnum.SparamTableEnum.C42, dictionary[MTEnum.SparamTableEnum.C43]);
                    temp.Add(MTEnum.SparamTableEnum.C21, dictionary[MTEnum.SparamTableEnum.C31]);
                    temp.Add(MTEnum.SparamTableEnum.C43, dictionary[MTEnum.SparamTableEnum.C42]);
                    temp.Add(MTEnum.SparamTableEnum.C13, dictionary[MTEnum.SparamTableEnum.C12]);
                    temp.Add(MTEnum.SparamTableEnum.C23, dictionary[MTEnum.SparamTableEnum.C32]);
                    temp.Add(MTEnum.SparamTableEnum.C14, dictionary[MTEnum.SparamTableEnum.C14]);
                    temp.Add(MTEnum.SparamTableEnum.C24, dictionary[MTEnum.SparamTableEnum.C34]);
                    temp.Add(MTEnum.SparamTableEnum.C12, dictionary[MTEnum.SparamTableEnum.C13]);
                    temp.Add(MTEnum.SparamTableEnum.C34, dictionary[MTEnum.SparamTableEnum.C24]);
                    temp.Add(MTEnum.SparamTableEnum.C11, dictionary[MTEnum.SparamTableEnum.C11]);
                    temp.Add(MTEnum.SparamTableEnum.C22, dictionary[MTEnum.SparamTableEnum.C33]);
                    temp.Add(MTEnum.SparamTableEnum.C33, dictionary[MTEnum.SparamTableEnum.C22]);
                    temp.Add(MTEnum.SparamTableEnum.C44, dictionary[MTEnum.SparamTableEnum.C44]);
                    break;
                // This is a cyclic relabelling: output port 2 takes input port 4, port 3 takes
                // port 2, and port 4 takes port 3. Traced: output C42 reads input C34, and output
                // C43 reads input C32.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P4DOMINANT_212:
                    temp.Add(MTEnum.SparamTableEnum.C31, dictionary[MTEnum.SparamTableEnum.C21]);
                    temp.Add(MTEnum.SparamTableEnum.C41, dictionary[MTEnum.SparamTableEnum.C31]);
                    temp.Add(MTEnum.SparamTableEnum.C32, dictionary[MTEnum.SparamTableEnum.C24]);
                    temp.Add(MTEnum.SparamTableEnum.C42, dictionary[MTEnum.SparamTableEnum.C34]);
                    temp.Add(MTEnum.SparamTableEnum.C21, dictionary[MTEnum.SparamTableEnum.C41]);
                    temp.Add(MTEnum.SparamTableEnum.C43, dictionary[MTEnum.SparamTableEnum.C32]);
                    temp.Add(MTEnum.SparamTableEnum.C13, dictionary[MTEnum.SparamTableEnum.C12]);
                    temp.Add(MTEnum.SparamTableEnum.C23, dictionary[MTEnum.SparamTableEnum.C42]);
                    temp.Add(MTEnum.SparamTableEnum.C14, dictionary[MTEnum.SparamTableEnum.C13]);
                    temp.Add(MTEnum.SparamTableEnum.C24, dictionary[MTEnum.SparamTableEnum.C43]);
                    temp.Add(MTEnum.SparamTableEnum.C12, dictionary[MTEnum.SparamTableEnum.C14]);
                    temp.Add(MTEnum.SparamTableEnum.C34, dictionary[MTEnum.SparamTableEnum.C23]);
                    temp.Add(MTEnum.SparamTableEnum.C11, dictionary[MTEnum.SparamTableEnum.C11]);
                    temp.Add(MTEnum.SparamTableEnum.C22, dictionary[MTEnum.SparamTableEnum.C44]);
                    temp.Add(MTEnum.SparamTableEnum.C33, dictionary[MTEnum.SparamTableEnum.C22]);
                    temp.Add(MTEnum.SparamTableEnum.C44, dictionary[MTEnum.SparamTableEnum.C33]);
                    break;
                // Ports 3 and 4 exchange places and ports 1 and 2 stay put. For example, output
                // C31 reads input C41 and output C43 reads input C34.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P4DOMINANT_212TO121:
                    temp.Add(MTEnum.SparamTableEnum.C31, dictionary[MTEnum.SparamTableEnum.C41]);
                    temp.Add(MTEnum.SparamTableEnum.C41, dictionary[MTEnum.SparamTableEnum.C31]);
                    temp.Add(MTEnum.SparamTableEnum.C32, dictionary[MTEnum.SparamTableEnum.C42]);
                    temp.Add(MTEnum.SparamTableEnum.C42, dictionary[MTEnum.SparamTableEnum.C32]);
                    temp.Add(MTEnum.SparamTableEnum.C21, dictionary[MTEnum.SparamTableEnum.C21]);
                    temp.Add(MTEnum.SparamTableEnum.C43, dictionary[MTEnum.SparamTableEnum.C34]);
                    temp.Add(MTEnum.SparamTableEnum.C13, dictionary[MTEnum.SparamTableEnum.C14]);
                    temp.Add(MTEnum.SparamTableEnum.C23, dictionary[MTEnum.SparamTableEnum.C24]);
                    temp.Add(MTEnum.SparamTableEnum.C14, dictionary[MTEnum.SparamTableEnum.C13]);
                    temp.Add(MTEnum.SparamTableEnum.C24, dictionary[MTEnum.SparamTableEnum.C23]);
                    temp.Add(MTEnum.SparamTableEnum.C12, dictionary[MTEnum.SparamTableEnum.C12]);
                    temp.Add(MTEnum.SparamTableEnum.C34, dictionary[MTEnum.SparamTableEnum.C43]);
                    temp.Add(MTEnum.SparamTableEnum.C11, dictionary[MTEnum.SparamTableEnum.C11]);
                    temp.Add(MTEnum.SparamTableEnum.C22, dictionary[MTEnum.SparamTableEnum.C22]);
                    temp.Add(MTEnum.SparamTableEnum.C33, dictionary[MTEnum.SparamTableEnum.C44]);
                    temp.Add(MTEnum.SparamTableEnum.C44, dictionary[MTEnum.SparamTableEnum.C33]);
                    break;
                // Output port 2 takes input port 3, port 3 takes port 4, and port 4 takes port 2.
                // Traced: output C32 reads input C43, output C24 reads C32, and output C44 reads
                // C22.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P4DOMINANT_213TO123:
                    temp.Add(MTEnum.SparamTableEnum.C31, dictionary[MTEnum.SparamTableEnum.C41]);
                    temp.Add(MTEnum.SparamTableEnum.C41, dictionary[MTEnum.SparamTableEnum.C21]);
                    temp.Add(MTEnum.SparamTableEnum.C32, dictionary[MTEnum.SparamTableEnum.C43]);
                    temp.Add(MTEnum.SparamTableEnum.C42, dictionary[MTEnum.SparamTableEnum.C23]);
                    temp.Add(MTEnum.SparamTableEnum.C21, dictionary[MTEnum.SparamTableEnum.C31]);
                    temp.Add(MTEnum.SparamTableEnum.C43, dictionary[MTEnum.SparamTableEnum.C24]);
                    temp.Add(MTEnum.SparamTableEnum.C13, dictionary[MTEnum.SparamTableEnum.C14]);
                    temp.Add(MTEnum.SparamTableEnum.C23, dictionary[MTEnum.SparamTableEnum.C34]);
                    temp.Add(MTEnum.SparamTableEnum.C14, dictionary[MTEnum.SparamTableEnum.C12]);
                    temp.Add(MTEnum.SparamTableEnum.C24, dictionary[MTEnum.SparamTableEnum.C32]);
                    temp.Add(MTEnum.SparamTableEnum.C12, dictionary[MTEnum.SparamTableEnum.C13]);
                    temp.Add(MTEnum.SparamTableEnum.C34, dictionary[MTEnum.SparamTableEnum.C42]);
                    temp.Add(MTEnum.SparamTableEnum.C11, dictionary[MTEnum.SparamTableEnum.C11]);
                    temp.Add(MTEnum.SparamTableEnum.C22, dictionary[MTEnum.SparamTableEnum.C33]);
                    temp.Add(MTEnum.SparamTableEnum.C33, dictionary[MTEnum.SparamTableEnum.C44]);
                    temp.Add(MTEnum.SparamTableEnum.C44, dictionary[MTEnum.SparamTableEnum.C22]);
                    break;
                // This case and any unlisted choice hand back the input dictionary object itself
                // rather than a new one. A later change made through the result therefore also
                // appears in the caller's dictionary.
                case MTEnum.MultiStandardDominantPath.NA_PORTS_P1P4DOMINANT_212_213:
                default:
                    temp = dictionary;
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Sets ROOT to BB, -BB, xBB or -xBB. It works on one diagonal element, chosen from AA, and
        /// picks the candidate whose phase there lies closest to new_ref_angle. When the two
        /// closest phase distances are within 0.1 rad of each other, it uses the smaller of |AA −
        /// BB²| and |AA − xBB²| to decide.
        /// </summary>
        private void rootChoice_typeG(FloatComplexMatrix AA, FloatComplexMatrix BB, FloatComplexMatrix xBB, Double new_ref_angle, out FloatComplexMatrix ROOT)
        {
            // C# requires an out parameter to be assigned on every path. Every branch below
            // assigns ROOT again before it returns.
            ROOT = BB;
            Int32 ISEL = 0;
            DoubleVector deltaarr = new DoubleVector(8);
            DoubleVector sortArr = new DoubleVector(8);
            Double tolerance = .1;
            Double phaseval = 0;
            Double arrayZErange = 0;


            // ISEL is the diagonal index, 0 or 1, where AA has the larger magnitude. When the
            // magnitudes are equal it is 0. Only row and column 0 and 1 are read, so the matrices
            // must be at least 2×2.
            if (NMathFunctions.Abs(AA[0, 0]) >= NMathFunctions.Abs(AA[1, 1]))
            {
                ISEL = 0;
            }
            else
            {
                ISEL = 1;
            } // End IF ABS(AA(0,0))>ABS(AA(1,1))

            phaseval = new_ref_angle;
            // Entries 0 to 3 hold the absolute phase gap between the reference and BB, -BB, xBB
            // and -xBB. Negating a candidate shifts its Arg by π, so the two members of each sign
            // pair differ by π.
            deltaarr[0] = NMathFunctions.Abs(phaseval - NMathFunctions.Arg(BB[ISEL, ISEL]));
            deltaarr[1] = NMathFunctions.Abs(phaseval - NMathFunctions.Arg(-BB[ISEL, ISEL]));
            deltaarr[2] = NMathFunctions.Abs(phaseval - NMathFunctions.Arg(xBB[ISEL, ISEL]));
            deltaarr[3] = NMathFunctions.Abs(phaseval - NMathFunctions.Arg(-xBB[ISEL, ISEL]));
            // Arg lies in (−π, π], so a gap close to 2π really means the phases are close across
            // the wrap. For example, with reference 3.1 and Arg −3.1, the raw gap is 6.2 but entry
            // 4 gives |6.2 − 2π| ≈ 0.083. Entries 4 to 7 keep the same candidate order as entries
            // 0 to 3.
            deltaarr[4] = NMathFunctions.Abs(deltaarr[0] - 2 * System.Math.PI);
            deltaarr[5] = NMathFunctions.Abs(deltaarr[1] - 2 * System.Math.PI);
            deltaarr[6] = NMathFunctions.Abs(deltaarr[2] - 2 * System.Math.PI);
            deltaarr[7] = NMathFunctions.Abs(deltaarr[3] - 2 * System.Math.PI);
            // arrayZErange is the smallest of the eight gaps. The selection chain below finds the
            // winner by exact equality with this value.
            arrayZErange = NMathFunctions.MinValue(deltaarr);
            sortArr = (DoubleVector)deltaarr.Clone();
            // Sorts in ascending order
            sortArr = NMathFunctions.Sort(sortArr);
            List<Int32> indArr = new List<Int32>(8);
            // indArr receives the original positions of deltaarr in ascending order of gap.
            // indArr[0] and indArr[1] are the two closest candidate slots.
            IndexSort(deltaarr, sortArr, indArr);

            {
                Int32 one = 0;
                Int32 two = 0;
                Double oneval = 0;
                Double twoval = 0;
                // This is the near-tie case. Worked example: reference 0.5, Arg(BB)=0.45 and
                // Arg(xBB)=0.52 give gaps of 0.05 and 0.02. The difference, 0.03, is below 0.1, so
                // the residual test decides instead of the raw gap.
                if (NMathFunctions.Abs(sortArr[1] - sortArr[0]) < tolerance)
                {
                    // Slots 0, 1, 4 and 5 belong to BB or -BB. When the nearest slot is one of
                    // these, one is the nearest and two is the runner-up. Otherwise the roles are
                    // swapped. In the example, indArr[0]=2, so one=0 and two=2.
                    if (indArr[0] == 0 || indArr[0] == 1 || indArr[0] == 4 || indArr[0] == 5)
                    {
                        one = indArr[0];
                        two = indArr[1];
                    }
                    else
                    {
                        one = indArr[1];
                        two = indArr[0];
                    }
                    // These are residuals of AA minus a candidate squared at the selected
                    // diagonal. Squaring removes the sign, so -BB gives the same value as BB, and
                    // -xBB the same as xBB.
                    oneval = NMathFunctions.Abs(AA[ISEL, ISEL] - BB[ISEL, ISEL] * BB[ISEL, ISEL]);
                    twoval = NMathFunctions.Abs(AA[ISEL, ISEL] - xBB[ISEL, ISEL] * xBB[ISEL, ISEL]);
                    // The slot with the smaller residual is set to exactly arrayZErange. The other
                    // slot is pushed 0.2 above it, so only the preferred slot matches in the chain
                    // below. An equal residual favours two.
                    if (oneval >= twoval)
                    {
                        deltaarr[two] = arrayZErange;
                        deltaarr[one] = arrayZErange + 2 * tolerance;
                    }
                    else
                    {
                        deltaarr[one] = arrayZErange;
                        deltaarr[two] = arrayZErange + 2 * tolerance;
                    }
                }
            }

            // The checks run in a fixed order: BB, -BB, xBB, then -xBB as the fall-through. If
            // more than one slot equals the minimum exactly, the earliest group in this order
            // wins.
            if (deltaarr[0] == arrayZErange || deltaarr[4] == arrayZErange)
            {
                ROOT = BB;
                return;
            }
            else if (deltaarr[1] == arrayZErange || deltaarr[5] == arrayZErange)
            {
                ROOT = -BB;
                return;
            }
            else if (deltaarr[2] == arrayZErange || deltaarr[6] == arrayZErange)
            {
                ROOT = xBB;
                return;
            }
            else
            {
                ROOT = -xBB;
                return;
            }


        }

        /// <summary>
        /// Appends to IndexArr, for each value of sortDelta in turn, the first position in delta
        /// that holds an equal value and has not been used yet. The caller must pass an empty list,
        /// because entries already present block those indices.
        /// </summary>
        private void IndexSort(DoubleVector delta, DoubleVector sortDelta, List<Int32> IndexArr)
        {
            for (Int32 jj = 0; jj < sortDelta.Length; jj++)
            {
                for (Int32 ii = 0; ii < delta.Length; ii++)
                {
                    // The Contains check gives equal values distinct indices, assigned in rising
                    // index order. Equality is exact, which works because sortDelta holds the same
                    // values copied and sorted. A NaN never compares equal, so it gets no index
                    // and the list comes out shorter.
                    if (delta[ii] == sortDelta[jj] && !IndexArr.Contains(ii))
                    {
                        IndexArr.Add(ii);
                        break;
                    }
                }
            }
        }

        #region mapping sparameter G function
        /// <summary>
        /// Returns the list that myS4P_out holds under the requested S-parameter name, with no port
        /// relabelling.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedDominant12(IS4PData myS4P_out, MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            // This is the result for any enum value that no case lists.
            List<FloatComplex> primarylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11:
                    primarylist = myS4P_out.S11;
                    break;
                case MTEnum.SparamSXPEnum.S12:
                    primarylist = myS4P_out.S12;
                    break;
                case MTEnum.SparamSXPEnum.S13:
                    // The S13, S23, S31, S32 and S33 lists are read through IS3PData. If the
                    // object does not implement IS3PData, the cast throws InvalidCastException.
                    primarylist = ((IS3PData)myS4P_out).S13;
                    break;
                case MTEnum.SparamSXPEnum.S14:
                    primarylist = myS4P_out.S14;
                    break;
                case MTEnum.SparamSXPEnum.S21:
                    primarylist = myS4P_out.S21;
                    break;
                case MTEnum.SparamSXPEnum.S22:
                    primarylist = myS4P_out.S22;
                    break;
                case MTEnum.SparamSXPEnum.S23:
                    primarylist = ((IS3PData)myS4P_out).S23;
                    break;
                case MTEnum.SparamSXPEnum.S24:
                    primarylist = myS4P_out.S24;
                    break;
                case MTEnum.SparamSXPEnum.S31:
                    primarylist = ((IS3PData)myS4P_out).S31;
                    break;
                case MTEnum.SparamSXPEnum.S32:
                    primarylist = ((IS3PData)myS4P_out).S32;
                    break;
                case MTEnum.SparamSXPEnum.S33:
                    primarylist = ((IS3PData)myS4P_out).S33;
                    break;
                case MTEnum.SparamSXPEnum.S34:
                    primarylist = myS4P_out.S34;
                    break;
                case MTEnum.SparamSXPEnum.S41:
                    primarylist = myS4P_out.S41;
                    break;
                case MTEnum.SparamSXPEnum.S42:
                    primarylist = myS4P_out.S42;
                    break;
                case MTEnum.SparamSXPEnum.S43:
                    primarylist = myS4P_out.S43;
                    break;
                case MTEnum.SparamSXPEnum.S44:
                    primarylist = myS4P_out.S44;
                    break;
            }
            return primarylist;
        }

        /// <summary>
        /// Returns the requested S-parameter with ports 3 and 4 exchanged in both indices. For
        /// example, S13 returns the S14 list, S34 returns S43, and S44 returns S33. Terms that
        /// involve only ports 1 and 2 pass through unchanged.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedDominant1243(IS4PData myS4P_out, MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> primarylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11:
                    primarylist = myS4P_out.S11;
                    break;
                case MTEnum.SparamSXPEnum.S12:
                    primarylist = myS4P_out.S12;
                    break;
                case MTEnum.SparamSXPEnum.S13:
                    primarylist = myS4P_out.S14;
                    break;
                case MTEnum.SparamSXPEnum.S14:
                    primarylist = ((IS3PData)myS4P_out).S13;
                    break;
                case MTEnum.SparamSXPEnum.S21:
                    primarylist = myS4P_out.S21;
                    break;
                case MTEnum.SparamSXPEnum.S22:
                    primarylist = myS4P_out.S22;
                    break;
                case MTEnum.SparamSXPEnum.S23:
                    primarylist = myS4P_out.S24;
                    break;
                case MTEnum.SparamSXPEnum.S24:
                    primarylist = ((IS3PData)myS4P_out).S23;
                    break;
                case MTEnum.SparamSXPEnum.S31:
                    primarylist = myS4P_out.S41;
                    break;
                case MTEnum.SparamSXPEnum.S32:
                    primarylist = myS4P_out.S42;
                    break;
                case MTEnum.SparamSXPEnum.S33:
                    primarylist = myS4P_out.S44;
                    break;
                case MTEnum.SparamSXPEnum.S34:
                    primarylist = myS4P_out.S43;
                    break;
                case MTEnum.SparamSXPEnum.S41:
                    primarylist = ((IS3PData)myS4P_out).S31;
                    break;
                case MTEnum.SparamSXPEnum.S42:
                    primarylist = ((IS3PData)myS4P_out).S32;
                    break;
                case MTEnum.SparamSXPEnum.S43:
                    primarylist = myS4P_out.S34;
                    break;
                case MTEnum.SparamSXPEnum.S44:
                    primarylist = ((IS3PData)myS4P_out).S33;
                    break;
            }
            return primarylist;
        }

        /// <summary>
        /// Applies the same exchange of ports 3 and 4 as GMapPhaseLocalizedDominant1243, so the two
        /// methods return the same list for every input. For example, S31 reads S41 and S42 reads
        /// S32 through IS3PData.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedDominant1243To1234(IS4PData myS4P_out, MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> primarylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11:
                    primarylist = myS4P_out.S11;
                    break;
                case MTEnum.SparamSXPEnum.S12:
                    primarylist = myS4P_out.S12;
                    break;
                case MTEnum.SparamSXPEnum.S13:
                    primarylist = myS4P_out.S14;
                    break;
                case MTEnum.SparamSXPEnum.S14:
                    primarylist = ((IS3PData)myS4P_out).S13;
                    break;
                case MTEnum.SparamSXPEnum.S21:
                    primarylist = myS4P_out.S21;
                    break;
                case MTEnum.SparamSXPEnum.S22:
                    primarylist = myS4P_out.S22;
                    break;
                case MTEnum.SparamSXPEnum.S23:
                    primarylist = myS4P_out.S24;
                    break;
                case MTEnum.SparamSXPEnum.S24:
                    primarylist = ((IS3PData)myS4P_out).S23;
                    break;
                case MTEnum.SparamSXPEnum.S31:
                    primarylist = myS4P_out.S41;
                    break;
                case MTEnum.SparamSXPEnum.S32:
                    primarylist = myS4P_out.S42;
                    break;
                case MTEnum.SparamSXPEnum.S33:
                    primarylist = myS4P_out.S44;
                    break;
                case MTEnum.SparamSXPEnum.S34:
                    primarylist = myS4P_out.S43;
                    break;
                case MTEnum.SparamSXPEnum.S41:
                    primarylist = ((IS3PData)myS4P_out).S31;
                    break;
                case MTEnum.SparamSXPEnum.S42:
                    primarylist = ((IS3PData)myS4P_out).S32;
                    break;
                case MTEnum.SparamSXPEnum.S43:
                    primarylist = myS4P_out.S34;
                    break;
                case MTEnum.SparamSXPEnum.S44:
                    primarylist = ((IS3PData)myS4P_out).S33;
                    break;
            }
            return primarylist;
        }
        #endregion
        #endregion


    }
#endregion
}    
