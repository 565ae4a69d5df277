/*
 * Renumbers ports 2, 3 and 4 of two four-port S-parameter result sets and writes them into two
 * output sets, using one permutation chosen by the dominant-path value. Port 1 never moves. Every
 * branch fills all sixteen entries of each output, and output entry Sij takes the result entry at
 * the source ports of i and j, so reflections stay on the diagonal and each transmission pair
 * moves as a pair. result1 feeds only output1 and result2 feeds only output2, under the same
 * permutation. Output lists are overwritten in place; result lists are only read.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Matrix;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        /// <summary>
        /// Each output entry gets the same result entry in every branch's copy order, so each
        /// branch is a fixed table of sixteen copies per output. Entries Sij with i and j in 1 and
        /// 2 sit under IS2PData, the entries that add port 3 sit under IS3PData, and the entries
        /// that add port 4 sit on the object itself. Each output must be a different object from
        /// its result, with no list shared between them, because every target list is cleared
        /// before its source is read. A null object or null nested data throws at its first access.
        /// </summary>
        private void MapOutputFiles(IS4PData result1, IS4PData result2, IS4PData output1, IS4PData output2, MultiStandardDominantPath portchoice)
        {
            // Only the five listed path values permute ports. Any other value, including one added
            // to the enum later, falls through to the default identity copy.
            switch (portchoice)
            {
                // This path swaps ports 2 and 3 and leaves ports 1 and 4 in place. For example,
                // output S24 reads result S34 and output S23 reads result S32. Running the swap
                // twice restores the original order.
                case MultiStandardDominantPath.P234_P257_P346_P357:
                    {
                        // The diagonal swaps S22 and S33, while S11 and S44 copy straight across.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.IS3PData.S33);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.IS2PData.S22);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.S44);

                        // The port-1 column and row follow the swap: S12 and S21 read S13 and S31,
                        // and the reverse. S14 and S41 stay, because port 4 does not move.
                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.IS3PData.S13);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.IS3PData.S31);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.IS2PData.S12);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.IS2PData.S21);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.S14);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.S41);

                        // Transmission between the two swapped ports reverses direction, so output
                        // S23 is result S32. Port-4 pairs trade their partner, so output S24 reads
                        // result S34.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.IS3PData.S32);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.IS3PData.S23);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.S34);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.S43);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.S24);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.S42);

                        // This repeats the same swap for the second result set. result2 never
                        // affects output1.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.IS3PData.S33);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.IS2PData.S22);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.S44);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.IS3PData.S13);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.IS3PData.S31);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.IS2PData.S12);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.IS2PData.S21);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.S14);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.S41);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.IS3PData.S32);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.IS3PData.S23);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.S34);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.S43);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.S24);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.S42);
                    }
                    break;
                // This path rotates three ports: output port 2 reads result port 3, output port 3
                // reads result port 4, and output port 4 reads result port 2. Output S24 maps to
                // source ports (3,2), so it reads result S32.
                case MultiStandardDominantPath.P234_P257_P317_P356:
                    {
                        // Following the rotation, S22 reads S33, S33 reads S44 and S44 reads S22.
                        // S11 is copied unchanged.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.IS3PData.S33);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.S44);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.IS2PData.S22);

                        // The port-1 entries rotate the same way. Output S13 reads S14, and output
                        // S14 reads S12.
                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.IS3PData.S13);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.IS3PData.S31);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.S14);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.S41);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.IS2PData.S12);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.IS2PData.S21);

                        // Each entry among ports 2 to 4 reads the entry at its rotated indices.
                        // For example, output S34 maps to source (4,2) and reads result S42, and
                        // output S43 reads result S24.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.S34);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.S43);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.IS3PData.S32);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.IS3PData.S23);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.S42);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.S24);

                        // This applies the same rotation to the second result set.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.IS3PData.S33);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.S44);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.IS2PData.S22);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.IS3PData.S13);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.IS3PData.S31);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.S14);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.S41);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.IS2PData.S12);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.IS2PData.S21);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.S34);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.S43);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.IS3PData.S32);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.IS3PData.S23);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.S42);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.S24);
                    }
                    break;
                // This path swaps ports 3 and 4 and leaves ports 1 and 2 in place. Because of
                // that, S11, S22, S12 and S21 copy straight across, and the swap is undone by
                // running it a second time.
                case MultiStandardDominantPath.P235_P247_P367_P368:
                    {
                        // Only the last two reflections trade places: S33 reads S44, and S44 reads
                        // S33.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.IS2PData.S22);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.S44);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.IS3PData.S33);

                        // The port-1 terms to ports 3 and 4 trade places: output S13 reads result
                        // S14, and output S41 reads result S31.
                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.IS2PData.S12);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.IS2PData.S21);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.S14);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.S41);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.IS3PData.S13);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.IS3PData.S31);

                        // Port-2 terms trade their partner, so output S23 reads S24. The
                        // transmission between the swapped ports reverses, so output S34 reads
                        // S43.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.S24);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.S42);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.IS3PData.S23);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.IS3PData.S32);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.S43);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.S34);

                        // This applies the same 3-4 swap to the second result set.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.IS2PData.S22);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.S44);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.IS3PData.S33);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.IS2PData.S12);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.IS2PData.S21);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.S14);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.S41);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.IS3PData.S13);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.IS3PData.S31);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.S24);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.S42);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.IS3PData.S23);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.IS3PData.S32);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.S43);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.S34);
                    }
                    break;
                // Output port 2 reads result port 4, port 3 reads port 2, and port 4 reads port 3.
                // This is the inverse of the rotation in the second case, so applying one after
                // the other gives back the original order.
                case MultiStandardDominantPath.P236_P247_P257_P458:
                    {
                        // S22 reads S44, S33 reads S22 and S44 reads S33. S11 stays.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.S44);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.IS2PData.S22);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.IS3PData.S33);

                        // Port-1 entries follow the same mapping. For example, output S12 reads
                        // S14 and output S13 reads S12.
                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.S14);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.S41);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.IS2PData.S12);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.IS2PData.S21);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.IS3PData.S13);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.IS3PData.S31);

                        // Output S23 maps to source (4,2) and reads S42. Output S34 maps to source
                        // (3,2) and reads result S23.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.S42);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.S24);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.S43);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.S34);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.IS3PData.S23);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.IS3PData.S32);

                        // This applies the same mapping to the second result set.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.S44);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.IS2PData.S22);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.IS3PData.S33);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.S14);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.S41);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.IS2PData.S12);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.IS2PData.S21);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.IS3PData.S13);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.IS3PData.S31);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.S42);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.S24);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.S43);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.S34);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.IS3PData.S23);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.IS3PData.S32);
                    }
                    break;
                // This path swaps ports 2 and 4 and leaves ports 1 and 3 in place. As a result,
                // S11, S33, S13 and S31 are copied unchanged.
                case MultiStandardDominantPath.P237_P247_P257_P359:
                    {
                        // S22 and S44 trade places, while S11 and S33 keep theirs.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.S44);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.IS3PData.S33);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.IS2PData.S22);

                        // Output S12 and S21 read S14 and S41, and output S14 and S41 read S12 and
                        // S21.
                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.S14);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.S41);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.IS3PData.S13);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.IS3PData.S31);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.IS2PData.S12);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.IS2PData.S21);

                        // Terms between the swapped ports reverse direction, so output S24 is
                        // result S42. Port-3 terms trade their partner: output S23 reads S43, and
                        // output S34 reads S32.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.S43);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.S34);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.S42);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.S24);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.IS3PData.S32);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.IS3PData.S23);

                        // This applies the same 2-4 swap to the second result set.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.S44);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.IS3PData.S33);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.IS2PData.S22);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.S14);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.S41);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.IS3PData.S13);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.IS3PData.S31);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.IS2PData.S12);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.IS2PData.S21);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.S43);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.S34);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.S42);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.S24);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.IS3PData.S32);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.IS3PData.S23);
                    }
                    break;
                // With no matching path, each output entry reads the result entry with the same
                // indices. The outputs then hold the same values as the results but stay distinct
                // objects.
                default:
                    {
                        // The four reflections copy straight across.
                        output1.IS2PData.S11.Clear();
                        output1.IS2PData.S11.AddRange(result1.IS2PData.S11);
                        output1.IS2PData.S22.Clear();
                        output1.IS2PData.S22.AddRange(result1.IS2PData.S22);
                        output1.IS3PData.S33.Clear();
                        output1.IS3PData.S33.AddRange(result1.IS3PData.S33);
                        output1.S44.Clear();
                        output1.S44.AddRange(result1.S44);

                        output1.IS2PData.S12.Clear();
                        output1.IS2PData.S12.AddRange(result1.IS2PData.S12);
                        output1.IS2PData.S21.Clear();
                        output1.IS2PData.S21.AddRange(result1.IS2PData.S21);
                        output1.IS3PData.S13.Clear();
                        output1.IS3PData.S13.AddRange(result1.IS3PData.S13);
                        output1.IS3PData.S31.Clear();
                        output1.IS3PData.S31.AddRange(result1.IS3PData.S31);
                        output1.S14.Clear();
                        output1.S14.AddRange(result1.S14);
                        output1.S41.Clear();
                        output1.S41.AddRange(result1.S41);

                        // All transmission terms among ports 2 to 4 copy without reordering.
                        output1.IS3PData.S23.Clear();
                        output1.IS3PData.S23.AddRange(result1.IS3PData.S23);
                        output1.IS3PData.S32.Clear();
                        output1.IS3PData.S32.AddRange(result1.IS3PData.S32);
                        output1.S24.Clear();
                        output1.S24.AddRange(result1.S24);
                        output1.S42.Clear();
                        output1.S42.AddRange(result1.S42);
                        output1.S34.Clear();
                        output1.S34.AddRange(result1.S34);
                        output1.S43.Clear();
                        output1.S43.AddRange(result1.S43);

                        // The second result set is copied unchanged in the same way.
                        output2.IS2PData.S11.Clear();
                        output2.IS2PData.S11.AddRange(result2.IS2PData.S11);
                        output2.IS2PData.S22.Clear();
                        output2.IS2PData.S22.AddRange(result2.IS2PData.S22);
                        output2.IS3PData.S33.Clear();
                        output2.IS3PData.S33.AddRange(result2.IS3PData.S33);
                        output2.S44.Clear();
                        output2.S44.AddRange(result2.S44);

                        output2.IS2PData.S12.Clear();
                        output2.IS2PData.S12.AddRange(result2.IS2PData.S12);
                        output2.IS2PData.S21.Clear();
                        output2.IS2PData.S21.AddRange(result2.IS2PData.S21);
                        output2.IS3PData.S13.Clear();
                        output2.IS3PData.S13.AddRange(result2.IS3PData.S13);
                        output2.IS3PData.S31.Clear();
                        output2.IS3PData.S31.AddRange(result2.IS3PData.S31);
                        output2.S14.Clear();
                        output2.S14.AddRange(result2.S14);
                        output2.S41.Clear();
                        output2.S41.AddRange(result2.S41);

                        output2.IS3PData.S23.Clear();
                        output2.IS3PData.S23.AddRange(result2.IS3PData.S23);
                        output2.IS3PData.S32.Clear();
                        output2.IS3PData.S32.AddRange(result2.IS3PData.S32);
                        output2.S24.Clear();
                        output2.S24.AddRange(result2.S24);
                        output2.S42.Clear();
                        output2.S42.AddRange(result2.S42);
                        output2.S34.Clear();
                        output2.S34.AddRange(result2.S34);
                        output2.S43.Clear();
                        output2.S43.AddRange(result2.S43);
                    }
                    break;
            }
        }

    }
}
