/*
 * Turns a four-port measurement into a phase-localized type G crosstalk result. The public entry
 * point reorders the measured S-parameters by port assignment and extracts an eight-port fixture
 * network from them, or reuses one cached from an earlier run or its .s8p file. It then de-embeds
 * that network with four per-port reflection coefficients and reorders the de-embedded four-port
 * into the caller's output. For each assignment the second reordering undoes the first. The cached
 * eight-port and its loaded flag are instance state shared between calls, so reuse depends on an
 * earlier fresh run in this instance or an existing file at the channel's path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Performed remapping of data after S4P data G cross talk measurement is done.
        /// </summary>
        /// <param name="myS4P_in">S4P data loaded from RFIC embedded network measurement data</param>
        /// <param name="measurementPortAssignment">RFIC Embedded network measurement port assignment</param>
        private void PerformGCrossTalkMapToOutputForPhaseLocalized(IS4PData myS4P_in, IS4PData  myS4P_out, MTEnum.GCrossTalkMeasurementPortAssignment measurementPortAssignment)
        {
            // Each branch applies a port permutation p, so output Sij is paired with input S
            // p(i)p(j). For ISO1, p swaps ports 2 and 3: output S23 takes input S32 and output S21
            // takes input S31. That swap is its own inverse, which is why this branch matches the
            // ISO1 branch of init_NE_TypeGCrossTalkPhaseLocalized. An assignment matching none of
            // the four branches leaves the output untouched.
            if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.ISO1)
            {
                setFCData(myS4P_out.S11, myS4P_in.S11);
                setFCData(myS4P_out.S12, myS4P_in.S13);
                setFCData(myS4P_out.S13, myS4P_in.S12);
                setFCData(myS4P_out.S14, myS4P_in.S14);

                setFCData(myS4P_out.S21, myS4P_in.S31);
                setFCData(myS4P_out.S22, myS4P_in.S33);
                setFCData(myS4P_out.S23, myS4P_in.S32);
                setFCData(myS4P_out.S24, myS4P_in.S34);

                setFCData(myS4P_out.S31, myS4P_in.S21);
                setFCData(myS4P_out.S32, myS4P_in.S23);
                setFCData(myS4P_out.S33, myS4P_in.S22);
                setFCData(myS4P_out.S34, myS4P_in.S24);

                setFCData(myS4P_out.S41, myS4P_in.S41);
                setFCData(myS4P_out.S42, myS4P_in.S43);
                setFCData(myS4P_out.S43, myS4P_in.S42);
                setFCData(myS4P_out.S44, myS4P_in.S44);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.ISO2)
            {
                // For ISO2, p sends ports 1,2,3,4 to input ports 1,4,2,3, which is the inverse of
                // the init ISO2 permutation 1,3,4,2. Tracing a raw S23 through both: init places
                // it at its output S42, and here output S23 takes input S42, so the term returns
                // to its own position.
                setFCData(myS4P_out.S11, myS4P_in.S11);
                setFCData(myS4P_out.S12, myS4P_in.S14);
                setFCData(myS4P_out.S13, myS4P_in.S12);
                setFCData(myS4P_out.S14, myS4P_in.S13);

                setFCData(myS4P_out.S21, myS4P_in.S41);
                setFCData(myS4P_out.S22, myS4P_in.S44);
                setFCData(myS4P_out.S23, myS4P_in.S42);
                setFCData(myS4P_out.S24, myS4P_in.S43);

                setFCData(myS4P_out.S31, myS4P_in.S21);
                setFCData(myS4P_out.S32, myS4P_in.S24);
                setFCData(myS4P_out.S33, myS4P_in.S22);
                setFCData(myS4P_out.S34, myS4P_in.S23);

                setFCData(myS4P_out.S41, myS4P_in.S31);
                setFCData(myS4P_out.S42, myS4P_in.S34);
                setFCData(myS4P_out.S43, myS4P_in.S32);
                setFCData(myS4P_out.S44, myS4P_in.S33);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.CAL_METHOD3_ISO2_ERROR_TERM)
            {
                // ISO2 error term
                setFCData(myS4P_out.S11, myS4P_in.S11);
                // Identity mapping: all sixteen terms keep their indices, so this assignment is
                // not reordered before or after extraction.
                setFCData(myS4P_out.S12, myS4P_in.S12);
                setFCData(myS4P_out.S13, myS4P_in.S13);
                setFCData(myS4P_out.S14, myS4P_in.S14);

                setFCData(myS4P_out.S21, myS4P_in.S21);
                setFCData(myS4P_out.S22, myS4P_in.S22);
                setFCData(myS4P_out.S23, myS4P_in.S23);
                setFCData(myS4P_out.S24, myS4P_in.S24);

                setFCData(myS4P_out.S31, myS4P_in.S31);
                setFCData(myS4P_out.S32, myS4P_in.S32);
                setFCData(myS4P_out.S33, myS4P_in.S33);
                setFCData(myS4P_out.S34, myS4P_in.S34);

                setFCData(myS4P_out.S41, myS4P_in.S41);
                setFCData(myS4P_out.S42, myS4P_in.S42);
                setFCData(myS4P_out.S43, myS4P_in.S43);
                setFCData(myS4P_out.S44, myS4P_in.S44);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.CAL_METHOD3_ISO1_ERROR_TERM)
            {
                // ISO1 error term
                setFCData(myS4P_out.S11, myS4P_in.S11);
                // Swaps ports 3 and 4 while ports 1 and 2 stay in place, for example output S34
                // takes input S43 and output S31 takes input S41. Because the swap is
                // self-inverse, it matches the init branch for the same assignment.
                setFCData(myS4P_out.S12, myS4P_in.S12);
                setFCData(myS4P_out.S13, myS4P_in.S14);
                setFCData(myS4P_out.S14, myS4P_in.S13);

                setFCData(myS4P_out.S21, myS4P_in.S21);
                setFCData(myS4P_out.S22, myS4P_in.S22);
                setFCData(myS4P_out.S23, myS4P_in.S24);
                setFCData(myS4P_out.S24, myS4P_in.S23);

                setFCData(myS4P_out.S31, myS4P_in.S41);
                setFCData(myS4P_out.S32, myS4P_in.S42);
                setFCData(myS4P_out.S33, myS4P_in.S44);
                setFCData(myS4P_out.S34, myS4P_in.S43);

                setFCData(myS4P_out.S41, myS4P_in.S31);
                setFCData(myS4P_out.S42, myS4P_in.S32);
                setFCData(myS4P_out.S43, myS4P_in.S34);
                setFCData(myS4P_out.S44, myS4P_in.S33);
            }
        }

        /// <summary>
        /// Initialize the measured S4P data according to port assignment before network extraction for S8P output.
        /// This function utilize the mapping process un-do function which was discussed in initialization 
        /// of S4P data and FPA N-Ways.
        /// TypeG is having problem in phase localized calibration due to this initialization is performed.
        /// To fulfill the phase localized calibration network extraction directly, 
        /// initialization step is needed and these initialize un-do steps are needed.
        /// </summary>
        /// <param name="myS4P_in">S4P data loaded from RFIC embedded network measurement data</param>
        /// <param name="measurementPortAssignment">RFIC Embedded network measurement port assignment</param>
        private void init_NE_TypeGCrossTalkPhaseLocalized(IS4PData myS4P_in, IS4PData myS4P_out, MTEnum.GCrossTalkMeasurementPortAssignment measurementPortAssignment)
        {
            // Reorders the raw measurement before extraction with the same swap of ports 2 and 3
            // that is applied after it, so applying it twice restores the original order.
            if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.ISO1)
            {
                setFCData(myS4P_out.S11, myS4P_in.S11);
                setFCData(myS4P_out.S12, myS4P_in.S13);
                setFCData(myS4P_out.S13, myS4P_in.S12);
                setFCData(myS4P_out.S14, myS4P_in.S14);

                setFCData(myS4P_out.S21, myS4P_in.S31);
                setFCData(myS4P_out.S22, myS4P_in.S33);
                setFCData(myS4P_out.S23, myS4P_in.S32);
                setFCData(myS4P_out.S24, myS4P_in.S34);

                setFCData(myS4P_out.S31, myS4P_in.S21);
                setFCData(myS4P_out.S32, myS4P_in.S23);
                setFCData(myS4P_out.S33, myS4P_in.S22);
                setFCData(myS4P_out.S34, myS4P_in.S24);

                setFCData(myS4P_out.S41, myS4P_in.S41);
                setFCData(myS4P_out.S42, myS4P_in.S43);
                setFCData(myS4P_out.S43, myS4P_in.S42);
                setFCData(myS4P_out.S44, myS4P_in.S44);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.ISO2)
            {
                // For ISO2, output Sij takes input S q(i)q(j), with q sending ports 1,2,3,4 to
                // 1,3,4,2; for example, output S24 takes input S32.
                // PerformGCrossTalkMapToOutputForPhaseLocalized later applies the inverse
                // permutation.
                setFCData(myS4P_out.S11, myS4P_in.S11);
                setFCData(myS4P_out.S12, myS4P_in.S13);
                setFCData(myS4P_out.S13, myS4P_in.S14);
                setFCData(myS4P_out.S14, myS4P_in.S12);

                setFCData(myS4P_out.S21, myS4P_in.S31);
                setFCData(myS4P_out.S22, myS4P_in.S33);
                setFCData(myS4P_out.S23, myS4P_in.S34);
                setFCData(myS4P_out.S24, myS4P_in.S32);

                setFCData(myS4P_out.S31, myS4P_in.S41);
                setFCData(myS4P_out.S32, myS4P_in.S43);
                setFCData(myS4P_out.S33, myS4P_in.S44);
                setFCData(myS4P_out.S34, myS4P_in.S42);

                setFCData(myS4P_out.S41, myS4P_in.S21);
                setFCData(myS4P_out.S42, myS4P_in.S23);
                setFCData(myS4P_out.S43, myS4P_in.S24);
                setFCData(myS4P_out.S44, myS4P_in.S22);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.CAL_METHOD3_ISO2_ERROR_TERM)
            {
                // ISO2 error term
                setFCData(myS4P_out.S11, myS4P_in.S11);
                // Identity, consistent with the identity branch applied after extraction.
                setFCData(myS4P_out.S12, myS4P_in.S12);
                setFCData(myS4P_out.S13, myS4P_in.S13);
                setFCData(myS4P_out.S14, myS4P_in.S14);

                setFCData(myS4P_out.S21, myS4P_in.S21);
                setFCData(myS4P_out.S22, myS4P_in.S22);
                setFCData(myS4P_out.S23, myS4P_in.S23);
                setFCData(myS4P_out.S24, myS4P_in.S24);

                setFCData(myS4P_out.S31, myS4P_in.S31);
                setFCData(myS4P_out.S32, myS4P_in.S32);
                setFCData(myS4P_out.S33, myS4P_in.S33);
                setFCData(myS4P_out.S34, myS4P_in.S34);

                setFCData(myS4P_out.S41, myS4P_in.S41);
                setFCData(myS4P_out.S42, myS4P_in.S42);
                setFCData(myS4P_out.S43, myS4P_in.S43);
                setFCData(myS4P_out.S44, myS4P_in.S44);
            }
            else if (measurementPortAssignment == MTEnum.GCrossTalkMeasurementPortAssignment.CAL_METHOD3_ISO1_ERROR_TERM)
            {
                // ISO1 error term
                setFCData(myS4P_out.S11, myS4P_in.S11);
                // Same swap of ports 3 and 4 as the matching output branch.
                setFCData(myS4P_out.S12, myS4P_in.S12);
                setFCData(myS4P_out.S13, myS4P_in.S14);
                setFCData(myS4P_out.S14, myS4P_in.S13);

                setFCData(myS4P_out.S21, myS4P_in.S21);
                setFCData(myS4P_out.S22, myS4P_in.S22);
                setFCData(myS4P_out.S23, myS4P_in.S24);
                setFCData(myS4P_out.S24, myS4P_in.S23);

                setFCData(myS4P_out.S31, myS4P_in.S41);
                setFCData(myS4P_out.S32, myS4P_in.S42);
                setFCData(myS4P_out.S33, myS4P_in.S44);
                setFCData(myS4P_out.S34, myS4P_in.S43);

                setFCData(myS4P_out.S41, myS4P_in.S31);
                setFCData(myS4P_out.S42, myS4P_in.S32);
                setFCData(myS4P_out.S43, myS4P_in.S34);
                setFCData(myS4P_out.S44, myS4P_in.S33);
            }
        }

        /// <summary>
        /// Network extraction for TypeG cross talk phase localized S8P data from S4P data
        /// </summary>
        public void NetworkExtractionPhaseLocalizedGCrossTalkReflect(IS4PData myS4P_in, IS4PData myS4P_out, IPhaseLocalizedTypeGCrossTalk ntwk,
            List<double> tempFreqList, MTEnum.ConvMode sparamConvMode, string directory)
        {
            try
            {
                // Read once and passed to both the pre-extraction and post-extraction remaps, so
                // both use the same pair of permutations.
                MTEnum.GCrossTalkMeasurementPortAssignment measurementPortAssignment = ntwk.MeasurementPortAssignment;

                // Receives the de-embedded four-port in extraction port order; only the final
                // remap writes into myS4P_out.
                IS4PData myS4P_out_temp = new MTS4PData(myS4P_in.FreqList, SnPSetups);
                IS1PData gamma11_in, gamma22_in, gamma33_in, gamma44_in;

                // The name depends only on the directory and channel number, so a fresh extraction
                // writes to the same path that a later run with UsePreviousNWMeasurement reads
                // from.
                string path = directory + "\\" + channelAccessPoint.ChanNum + "_phaseLocalizedTypeGCrossTalk" + ".s8p";

                // Reflection coefficients for ports 1 to 4 come either from four S1P files, taken
                // in index order 0 to 3, or from four fixed values. The fixed values are used as
                // purely real constants (imaginary part 0) at every frequency in tempFreqList.
                if (ntwk.ReflectionCoefficientsType == MTEnum.GCrossTalkReflectionCoefficientsType.S1PFile)
                {
                    gamma11_in = new MTS1PData(ntwk.ReflectionCoefficientsS1PFilePaths[0], SnPSetups);
                    gamma22_in = new MTS1PData(ntwk.ReflectionCoefficientsS1PFilePaths[1], SnPSetups);
                    gamma33_in = new MTS1PData(ntwk.ReflectionCoefficientsS1PFilePaths[2], SnPSetups);
                    gamma44_in = new MTS1PData(ntwk.ReflectionCoefficientsS1PFilePaths[3], SnPSetups);
                }
                else
                {
                    gamma11_in = new MTS1PData(tempFreqList, SnPSetups, new FloatComplex(ntwk.ReflectionCoefficientsFixedValues[0], 0));
                    gamma22_in = new MTS1PData(tempFreqList, SnPSetups, new FloatComplex(ntwk.ReflectionCoefficientsFixedValues[1], 0));
                    gamma33_in = new MTS1PData(tempFreqList, SnPSetups, new FloatComplex(ntwk.ReflectionCoefficientsFixedValues[2], 0));
                    gamma44_in = new MTS1PData(tempFreqList, SnPSetups, new FloatComplex(ntwk.ReflectionCoefficientsFixedValues[3], 0));
                }

                // Reuse path: skips the reflection-based extraction and only de-embeds with the
                // eight-port held in the instance field. The file is read at most once while the
                // loaded flag stays true. If it is not loaded and no file exists, the field is
                // used as it stands. On this path only the frequency list of myS4P_in is used.
                if (ntwk.UsePreviousNWMeasurement)
                {
                    if ((phaseLocalizedTypeGCrossTalkS8PFileLoaded.Equals(false)) && (File.Exists(path)))
                    {
                        phaseLocalizedTypeGCrossTalkS8PFile = new MTS8PData(path, SnPSetups);
                        phaseLocalizedTypeGCrossTalkS8PFileLoaded = true;
                    }

                    NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect(phaseLocalizedTypeGCrossTalkS8PFile, gamma11_in, gamma22_in, gamma33_in, gamma44_in, myS4P_out_temp);
                }
                else
                {
                    // Fresh extraction starts a new eight-port over tempFreqList and clears the
                    // loaded flag. A later reuse call therefore loads the file written below
                    // instead of keeping an earlier cached copy.
                    phaseLocalizedTypeGCrossTalkS8PFile = new MTS8PData(tempFreqList, SnPSetups);
                    phaseLocalizedTypeGCrossTalkS8PFileLoaded = false;
                    // Replaced rather than cleared, so the lengths collected by this run start
                    // from an empty list; the extraction appends at most two entries.
                    ntwk.TotalEstimatedFixtureLengths = new List<double>();

                    IS4PData myS4P_in_temp = new MTS4PData(myS4P_in.FreqList, SnPSetups);
                     
                    // Must run before extraction, because extraction reads myS4P_in_temp in the
                    // reordered port order; the inverse remap at the end of the try block undoes
                    // it.
                    init_NE_TypeGCrossTalkPhaseLocalized(myS4P_in, myS4P_in_temp, measurementPortAssignment);
                    NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect(myS4P_in_temp, phaseLocalizedTypeGCrossTalkS8PFile, gamma11_in, gamma22_in, gamma33_in, gamma44_in, myS4P_out_temp, ntwk, ntwk.TotalEstimatedFixtureLengths);
                    // Saved only on this path, after extraction fills the eight-port, so later
                    // reuse calls have a file to load.
                    phaseLocalizedTypeGCrossTalkS8PFile.writesFile((int)sparamConvMode, path, channelAccessPoint.ChanNum, ntwk.ZeroMatchTerms, false);
                }

                // Runs on both paths and puts the de-embedded result back into the caller's port
                // order for the given assignment.
                PerformGCrossTalkMapToOutputForPhaseLocalized(myS4P_out_temp, myS4P_out, measurementPortAssignment);
            }

            catch
            {
                // A failure in loading, remapping, extraction, de-embedding or file writing,
                // including a CalException from the overloads below, reaches the caller as this
                // single CalException with a fixed message.
                throw new CalException("BaseCal.NE Type Phase Localized G CrossTalk Exception");
            }
        }

        /// <summary>
        /// A simpler network extraction for TypeG cross talk reflect S8P from S4P data
        /// </summary>
        private void NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect(IS4PData myS4P_in, IS8PData myS8P_out, IS1PData gamma11_in, IS1PData gamma22_in, IS1PData gamma33_in, IS1PData gamma44_in, IS4PData myS4P_out, IPhaseLocalizedType networks, List<double> TotalEstimatedFixtureLength)
        {
            try
            {
                // The configured fixture delay is the starting value for the reflection step,
                // which reports up to two total fixture lengths back through the ref arguments.
                double inputFixtureDelay = networks.EstimatedFixtureDelay;
                double totalEstimatedFixtureLength_S1 = 0.0;
                double totalEstimatedFixtureLength_S2 = 0.0;

                NetworkExtractionP_TypeG_Crosstalk_Reflection(myS4P_in, myS8P_out, networks, inputFixtureDelay, ref totalEstimatedFixtureLength_S1, ref totalEstimatedFixtureLength_S2);

                // A length left at exactly 0.0 counts as not reported and is skipped. The list
                // therefore grows by zero, one or two entries per call, S1 before S2. For example,
                // S1 = 0.0 and S2 = 0.012 add only 0.012.
                if (!totalEstimatedFixtureLength_S1.Equals(0.0))
                {
                    TotalEstimatedFixtureLength.Add(totalEstimatedFixtureLength_S1);
                }
                if (!totalEstimatedFixtureLength_S2.Equals(0.0))
                {
                    TotalEstimatedFixtureLength.Add(totalEstimatedFixtureLength_S2);
                }

                // De-embedding runs only after the eight-port is filled, because it reads
                // myS8P_out as its input together with the four reflection coefficients.
                NetworkExtractionP_TypeG_Crosstalk_Deembed(myS8P_out, gamma11_in, gamma22_in, gamma33_in, gamma44_in, myS4P_out);
            }
            catch
            {
                throw new CalException("BaseCal.NE NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect");
            }
        }

        /// <summary>
        /// A simpler network extraction from S4P data to S8P data
        /// </summary>
        private void NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect(IS4PData myS4P_in, IS8PData myS8P_out, IPhaseLocalizedType networks, List<double> TotalEstimatedFixtureLength)
        {
            try
            {
                // Same reflection step and length collection as the nine-argument overload, but
                // stops at the eight-port without de-embedding.
                double inputFixtureDelay = networks.EstimatedFixtureDelay;
                double totalEstimatedFixtureLength_S1 = 0.0;
                double totalEstimatedFixtureLength_S2 = 0.0;

                NetworkExtractionP_TypeG_Crosstalk_Reflection(myS4P_in, myS8P_out, networks, inputFixtureDelay, ref totalEstimatedFixtureLength_S1, ref totalEstimatedFixtureLength_S2);

                if (!totalEstimatedFixtureLength_S1.Equals(0.0))
                {
                    TotalEstimatedFixtureLength.Add(totalEstimatedFixtureLength_S1);
                }
                if (!totalEstimatedFixtureLength_S2.Equals(0.0))
                {
                    TotalEstimatedFixtureLength.Add(totalEstimatedFixtureLength_S2);
                }
            }
            catch
            {
                throw new CalException("BaseCal.NE NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect S8P");
            }
        }

        /// <summary>
        /// De-embeds a four-port from an already extracted eight-port and the four reflection
        /// coefficients; on the reuse path this is the only step taken.
        /// </summary>
        private void NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect(IS8PData myS8P_in, IS1PData gamma11_in, IS1PData gamma22_in, IS1PData gamma33_in, IS1PData gamma44_in, IS4PData myS4P_out)
        {
            try
            {
                NetworkExtractionP_TypeG_Crosstalk_Deembed(myS8P_in, gamma11_in, gamma22_in, gamma33_in, gamma44_in, myS4P_out);
            }
            catch
            {
                throw new CalException("BaseCal.NE NetworkExtraction_TypeG_PhaseLocalizedCrosstalkReflect Deembed");
            }
        }
    }
}
