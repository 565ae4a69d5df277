/*
 * Extracts fixture S-parameters for a multistandard type G calibration from one normalized
 * four-port standard, then passes the result to a further multistandard stage. The public entry
 * point logs the measured line and standard data and calls the private extraction. It then copies
 * the two port streams into fresh MTS4PData objects with MapInputData, runs
 * NetworkExtractionP_MultistandardG on those copies, and calls MapOutputFiles. Optionally it
 * zeroes coupling and match terms. The private extraction finds an average delay from four
 * transmission phases, picks a root matrix for two 2x2 transmission blocks at each point, corrects
 * their phases against half that delay, and writes the results into both port streams.
 * Intermediate results are dumped with writeBuffer.
 */
namespace Rendalor.Calibration
{
    using System;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// Calibration base class which is inherited by 
    /// <see cref="Rendalor.Calibration.SOLCalUpdateStd"/>, 
    /// <see cref="Rendalor.Calibration.SOLSaSbMatchCalcStd"/>,
    /// <see cref="Rendalor.Calibration.TRLCalFastStd"/>,
    /// <see cref="Rendalor.Calibration.TRLCalLaptopMinimizeData"/>
    /// <see cref="Rendalor.Calibration.TRLCalFast"/>.
    /// This class contains methods that can be used to process multistandard 
    /// typeG data. It checks if the streams on which the operations are to be
    /// performed are null. Based on which type of post processing contributor
    /// is present - Cascaded or Derived the respective operation on the error terms are performed.
    /// For more details on this, please refer to the type G algorithm embedded in the product source code
    /// This class is used to find reference plane tare and cascaded (reference plane corrected)S
    /// parameters of all standards, distill 9 term error coefficients.
    /// Also matrix calculations that are supported by C Sharp native libraries are provided in this class.
    /// </summary>
    public partial class BaseCal
    {
        #region Methods (11)

        // Private Methods (6) 

        /// <summary>
        /// Contains passive device extraction algorithms for MSTD
        /// </summary>
        /// <param name="ins4p">Contains normalized data of standard</param>
        /// <param name="port1S4P">Contains normalized DUT for port1</param>
        /// <param name="port2S4P">Contains normalized DUT for port2</param>
        /// <remarks>
        /// This method applies the TypeG algorithm embedded in the product source code to extract
        /// the tare of a device. It first performs the casacaded operation and measures the error propagation
        /// to extract the tare of the device.
        /// </remarks>
        private void NetworkExtractionP_TypeGMSTD(IS4PData ins4p, IS4PData port1S4P, IS4PData port2S4P)
        {
            // Any exception raised in the body, including one from the helper calls, is replaced
            // by a CalException with a fixed message, so callers see only that exception type from
            // this method.
            try
            {
                // The dominant path defaults to ET31 cast to the enum and is replaced by the
                // channel's DominantPathV2 when a channel access point exists. Every GMap call
                // below uses this one value, so all reads and writes address the same mapping. The
                // value does not come from the IMultiStandardTypeGNetworks object held by the
                // public caller.
                MTEnum.MultiStandardDominantPath dominantPath = (AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath)ET31;
                if (this.channelAccessPoint != null)
                {
                    dominantPath = this.channelAccessPoint.TrCalibrator.NtwkExtraction.MultiStandardTypeG.DominantPathV2;
                }

                // The S33, S44, S34 and S43 terms of both port streams are cleared first. Later
                // steps fill only the S11, S22, S12 and S21 terms and the eight transmission terms
                // of these streams, so these four stay zero in what this method leaves behind.
                this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S33));
                this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S44));
                this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S34));
                this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S43));
                this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S33));
                this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S44));
                this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S34));
                this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S43));

                // numfreqs comes from the standard and bounds every per-point loop, including the
                // writes into port1S4P and port2S4P, so the port streams need at least this many
                // points.
                int numfreqs = ins4p.NumPoints;
                // The List constructor copies the standard's frequencies. This list is the
                // frequency axis for every delay, root choice and unhop call below.
                var ff = new System.Collections.Generic.List<double>(ins4p.FreqList);
                double tempPhase = 0;

                // Passed unchanged to all four GetAutoDelay calls.
                bool isClipRequired = true;

                System.Collections.Generic.List<double> ss31PhaseRad = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> ss31UnwrapPhase;

                System.Collections.Generic.List<double> ss13PhaseRad = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> ss13UnwrapPhase;

                // Collects the phase in radians of S31 and S13 at each point with
                // NMathFunctions.Arg. The lists are then passed to unwrap before any delay is
                // taken from them.
                for (int i = 0; i < numfreqs; i++)
                {
                    ss31PhaseRad.Add(NMathFunctions.Arg(GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S31)[i]));
                    ss13PhaseRad.Add(NMathFunctions.Arg(GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S13)[i]));
                }

                // unwrap receives System.Math.PI as its second argument for all four phase lists.
                ss31UnwrapPhase = this.unwrap(ss31PhaseRad, System.Math.PI);
                ss13UnwrapPhase = this.unwrap(ss13PhaseRad, System.Math.PI);

                // GetAutoDelay reduces each unwrapped phase list, together with the frequency
                // list, to one scalar per transmission path.
                double ss31Delay = this.GetAutoDelay(ff, ss31UnwrapPhase, isClipRequired);
                double ss13Delay = this.GetAutoDelay(ff, ss13UnwrapPhase, isClipRequired);

                System.Collections.Generic.List<double> ss42PhaseRad = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> ss42UnwrapPhase;

                System.Collections.Generic.List<double> ss24PhaseRad = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> ss24UnwrapPhase;

                // The same phase, unwrap and delay steps are repeated for S42 and S24.
                for (int i = 0; i < numfreqs; i++)
                {
                    ss42PhaseRad.Add(NMathFunctions.Arg(GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S42)[i]));
                    ss24PhaseRad.Add(NMathFunctions.Arg(GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S24)[i]));
                }

                ss42UnwrapPhase = this.unwrap(ss42PhaseRad, System.Math.PI);
                ss24UnwrapPhase = this.unwrap(ss24PhaseRad, System.Math.PI);

                double ss42Delay = this.GetAutoDelay(ff, ss42UnwrapPhase, isClipRequired);

                double ss24Delay = this.GetAutoDelay(ff, ss24UnwrapPhase, isClipRequired);

                // buffLocal is only used for the dump below.
                DoubleComplex[] buffLocal = new DoubleComplex[2];

                // Element 0 holds the S31 delay as real part and the S13 delay as imaginary part.
                // Element 1 holds the S42 and S24 delays the same way.
                buffLocal[0] = new DoubleComplex(ss31Delay, ss13Delay);
                buffLocal[1] = new DoubleComplex(ss42Delay, ss24Delay);
                this.writeBuffer("MSTDAutoDelay_S31_S13_S42_S24_Thru", buffLocal);

                // The mean of the four delays is the single reference for all eight root phases.
                // For delays 1, 2, 3 and 4 it is 2.5, and the unhop loop then passes half of it,
                // 1.25.
                tempPhase = (ss31Delay + ss13Delay + ss42Delay + ss24Delay) / 4;

                // The string lists and the integer index lists are filled by
                // rootChoice_typeG_Expanded, one set for each block, and are later handed to
                // PrintGRootChoice.
                var rootSquareGChoice1TrustIndex = new System.Collections.Generic.List<string>();

                var rootSquareGChoice1RatioDouble = new System.Collections.Generic.List<string>();

                var rootSquareGChoice2TrustIndex = new System.Collections.Generic.List<string>();

                var rootSquareGChoice2RatioDouble = new System.Collections.Generic.List<string>();

                var trustIndexFlag1 = new System.Collections.Generic.List<bool>();

                var trustIndex1 = new System.Collections.Generic.List<int>();

                var trustIndexFlag2 = new System.Collections.Generic.List<bool>();

                var trustIndex2 = new System.Collections.Generic.List<int>();

                // One list per element of the chosen root matrix, appended once per point in
                // frequency order. The capacity numfreqs only presizes the list.
                var rootS31List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS32List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS41List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS42List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS13List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS23List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS14List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                var rootS24List = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                // At each point two 2x2 blocks are built from the standard. The first holds S31,
                // S32, S41 and S42 (rows 3-4, columns 1-2). The second holds S13, S14, S23 and S24
                // (rows 1-2, columns 3-4).
                for (int i = 0; i < numfreqs; i++)
                {
                    // temp is the imaginary unit. The matrix obtained from -s1 is scaled by it
                    // before both candidates go to rootChoice_typeG_Expanded.
                    DoubleComplex temp = new DoubleComplex(0.0, 1.0);

                    // eigv, eigv_n and rootS are replaced through the out arguments below, so only
                    // s1 needs its contents filled here.
                    DoubleComplexMatrix eigv = new DoubleComplexMatrix(2, 2);
                    DoubleComplexMatrix eigv_n = new DoubleComplexMatrix(2, 2);
                    DoubleComplexMatrix rootS = new DoubleComplexMatrix(2, 2);
                    DoubleComplexMatrix s1 = new DoubleComplexMatrix(2, 2);
                    // The casts convert the values GMap returns into DoubleComplex so they can be
                    // stored in a DoubleComplexMatrix.
                    s1[0, 0] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S31)[i];
                    s1[0, 1] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S32)[i];
                    s1[1, 0] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S41)[i];
                    s1[1, 1] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S42)[i];

                    // eigSQRT_1 is applied to s1 and to its negation, giving two candidate
                    // matrices for the same point.
                    eigSQRT_1(s1, out eigv);
                    eigSQRT_1(-s1, out eigv_n);
                    eigv_n = temp * eigv_n;
                    // rootChoice_typeG_Expanded gets the point index, the frequencies and both
                    // candidates, and sets rootS. It also receives the first set of diagnostic
                    // lists and rootS31List. That list holds only the roots of the i earlier
                    // points at this moment, because the new root is appended after the call. The
                    // final true is the same for both blocks.
                    rootChoice_typeG_Expanded(i, ff, eigv, eigv_n, out rootS, rootSquareGChoice1TrustIndex, rootSquareGChoice1RatioDouble, trustIndexFlag1, trustIndex1, rootS31List, true);
                    // The chosen matrix is split into its own lists: [0,0] to S31, [0,1] to S32,
                    // [1,0] to S41 and [1,1] to S42.
                    rootS31List.Add(new DoubleComplex(rootS[0, 0].Real, rootS[0, 0].Imag));
                    rootS32List.Add(new DoubleComplex(rootS[0, 1].Real, rootS[0, 1].Imag));
                    rootS41List.Add(new DoubleComplex(rootS[1, 0].Real, rootS[1, 0].Imag));
                    rootS42List.Add(new DoubleComplex(rootS[1, 1].Real, rootS[1, 1].Imag));

                    // s1 is reused for the second block. All four elements are overwritten, so
                    // nothing from the first block carries over.
                    s1[0, 0] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S13)[i];
                    s1[0, 1] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S14)[i];
                    s1[1, 0] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S23)[i];
                    s1[1, 1] = (DoubleComplex)GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S24)[i];

                    eigSQRT_1(s1, out eigv);
                    eigSQRT_1(-s1, out eigv_n);
                    eigv_n = temp * eigv_n;
                    // Same selection for the second block, using the second set of diagnostic
                    // lists and rootS13List as its history. The split that follows puts [0,0] to
                    // S13, [0,1] to S14, [1,0] to S23 and [1,1] to S24.
                    rootChoice_typeG_Expanded(i, ff, eigv, eigv_n, out rootS, rootSquareGChoice2TrustIndex, rootSquareGChoice2RatioDouble, trustIndexFlag2, trustIndex2, rootS13List, true);
                    rootS13List.Add(new DoubleComplex(rootS[0, 0].Real, rootS[0, 0].Imag));
                    rootS14List.Add(new DoubleComplex(rootS[0, 1].Real, rootS[0, 1].Imag));
                    rootS23List.Add(new DoubleComplex(rootS[1, 0].Real, rootS[1, 0].Imag));
                    rootS24List.Add(new DoubleComplex(rootS[1, 1].Real, rootS[1, 1].Imag));
                }

                // The two dumps have different names so the first and second block's choices can
                // be told apart.
                PrintGRootChoice("MSTD_RootSquareGChoice1", rootSquareGChoice1TrustIndex, rootSquareGChoice1RatioDouble, trustIndex1);
                PrintGRootChoice("MSTD_RootSquareGChoice2", rootSquareGChoice2TrustIndex, rootSquareGChoice2RatioDouble, trustIndex2);

                // The chosen roots are dumped before any phase correction, so they can be compared
                // with the fixture dumps written later.
                this.writeBuffer("MSTD_root_s31p", rootS31List);
                this.writeBuffer("MSTD_root_s32p", rootS32List);
                this.writeBuffer("MSTD_root_s41p", rootS41List);
                this.writeBuffer("MSTD_root_s42p", rootS42List);
                this.writeBuffer("MSTD_root_s13p", rootS13List);
                this.writeBuffer("MSTD_root_s14p", rootS14List);
                this.writeBuffer("MSTD_root_s23p", rootS23List);
                this.writeBuffer("MSTD_root_s24p", rootS24List);

                System.Collections.Generic.List<double> s31RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s32RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s41RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s42RootPhase_unWprapped = new System.Collections.Generic.List<double>();

                // rootUnwrapPhase_typeG_Expanded turns each root list into a phase list, replacing
                // the empty list created above. The loop below indexes these results by point, so
                // each must have numfreqs entries.
                s31RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS31List);
                s32RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS32List);
                s41RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS41List);
                s42RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS42List);

                System.Collections.Generic.List<double> s13RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s23RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s14RootPhase_unWprapped = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<double> s24RootPhase_unWprapped = new System.Collections.Generic.List<double>();

                s13RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS13List);
                s23RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS23List);
                s14RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS14List);
                s24RootPhase_unWprapped = this.rootUnwrapPhase_typeG_Expanded(rootS24List);

                bool isForward;
                double tempPhaseHalf;

                // Each of the eight phases is corrected point by point with
                // rootUnhopPhase_typeG_Expanded against half the mean delay. The corrected value
                // replaces the entry in place.
                for (int i = 0; i < numfreqs; i++)
                {
                    // First root choice
                    isForward = false;
                    // tempPhase / 2.0f is computed in double because tempPhase is a double. The
                    // value is the same for every term and every point; only isForward changes
                    // between the groups.
                    tempPhaseHalf = tempPhase / 2.0f;
                    // The S31/S13 and S42/S24 pairs use isForward false, and the S32/S23 and
                    // S41/S14 pairs use true. Both members of a pair always share the same
                    // setting.
                    s31RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s31RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);
                    s13RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s13RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);

                    // Second root choice
                    isForward = true;
                    tempPhaseHalf = tempPhase / 2.0f;
                    s32RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s32RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);
                    s23RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s23RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);

                    // Third root choice
                    isForward = true;
                    tempPhaseHalf = tempPhase / 2.0f;
                    s41RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s41RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);
                    s14RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s14RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);

                    // Fourth root choice
                    isForward = false;
                    tempPhaseHalf = tempPhase / 2.0f;
                    s42RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s42RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);
                    s24RootPhase_unWprapped[i] = this.rootUnhopPhase_typeG_Expanded(s24RootPhase_unWprapped[i], isForward, (double)tempPhaseHalf, i, ff);
                }

                // These presized lists are replaced by the lists that rootRotate_typeG_Expanded
                // returns.
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s13Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s23Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s14Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s24Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                // rootRotate_typeG_Expanded combines each root list with its matching corrected
                // phase list to give the fixture term. The two blocks are computed independently,
                // so their order here does not matter.
                s13Fixture = this.rootRotate_typeG_Expanded(rootS13List, s13RootPhase_unWprapped);
                s23Fixture = this.rootRotate_typeG_Expanded(rootS23List, s23RootPhase_unWprapped);
                s14Fixture = this.rootRotate_typeG_Expanded(rootS14List, s14RootPhase_unWprapped);
                s24Fixture = this.rootRotate_typeG_Expanded(rootS24List, s24RootPhase_unWprapped);

                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s31Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s32Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s41Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);
                System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex> s42Fixture = new System.Collections.Generic.List<CenterSpace.NMath.Core.DoubleComplex>(numfreqs);

                s31Fixture = this.rootRotate_typeG_Expanded(rootS31List, s31RootPhase_unWprapped);
                s32Fixture = this.rootRotate_typeG_Expanded(rootS32List, s32RootPhase_unWprapped);
                s41Fixture = this.rootRotate_typeG_Expanded(rootS41List, s41RootPhase_unWprapped);
                s42Fixture = this.rootRotate_typeG_Expanded(rootS42List, s42RootPhase_unWprapped);

                // Fixture dumps for all eight transmission terms, written before the port streams
                // are changed.
                this.writeBuffer("MSTDS_13_fixture", s13Fixture);
                this.writeBuffer("MSTD_S23_fixture", s23Fixture);
                this.writeBuffer("MSTD_S14_fixture", s14Fixture);
                this.writeBuffer("MSTD_S24_fixture", s24Fixture);
                this.writeBuffer("MSTD_S31_fixture", s31Fixture);
                this.writeBuffer("MSTD_S32_fixture", s32Fixture);
                this.writeBuffer("MSTD_S41_fixture", s41Fixture);
                this.writeBuffer("MSTD_S42_fixture", s42Fixture);

                // Both port streams receive the same eight fixture transmission terms as
                // FloatComplex values. After this loop, port1S4P and port2S4P differ only in their
                // S11, S22, S12 and S21 terms.
                for (int i = 0; i < numfreqs; i++)
                {
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S31)[i] = new CenterSpace.NMath.Core.FloatComplex(s31Fixture[i].Real, s31Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S31)[i] = new CenterSpace.NMath.Core.FloatComplex(s31Fixture[i].Real, s31Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S32)[i] = new CenterSpace.NMath.Core.FloatComplex(s32Fixture[i].Real, s32Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S32)[i] = new CenterSpace.NMath.Core.FloatComplex(s32Fixture[i].Real, s32Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S41)[i] = new CenterSpace.NMath.Core.FloatComplex(s41Fixture[i].Real, s41Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S41)[i] = new CenterSpace.NMath.Core.FloatComplex(s41Fixture[i].Real, s41Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S42)[i] = new CenterSpace.NMath.Core.FloatComplex(s42Fixture[i].Real, s42Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S42)[i] = new CenterSpace.NMath.Core.FloatComplex(s42Fixture[i].Real, s42Fixture[i].Imag);

                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S13)[i] = new CenterSpace.NMath.Core.FloatComplex(s13Fixture[i].Real, s13Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S13)[i] = new CenterSpace.NMath.Core.FloatComplex(s13Fixture[i].Real, s13Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S14)[i] = new CenterSpace.NMath.Core.FloatComplex(s14Fixture[i].Real, s14Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S14)[i] = new CenterSpace.NMath.Core.FloatComplex(s14Fixture[i].Real, s14Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S23)[i] = new CenterSpace.NMath.Core.FloatComplex(s23Fixture[i].Real, s23Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S23)[i] = new CenterSpace.NMath.Core.FloatComplex(s23Fixture[i].Real, s23Fixture[i].Imag);
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S24)[i] = new CenterSpace.NMath.Core.FloatComplex(s24Fixture[i].Real, s24Fixture[i].Imag);
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S24)[i] = new CenterSpace.NMath.Core.FloatComplex(s24Fixture[i].Real, s24Fixture[i].Imag);

                    // port1S4P takes S11, S22, S12 and S21 from the same terms of the standard.
                    // port2S4P takes them from the standard's S33, S44, S34 and S43. Each port
                    // stream thus carries one side's two-port block in its 1-2 position.
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S11)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S11)[i];
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S22)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S22)[i];
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S12)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S12)[i];
                    this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S21)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S21)[i];
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S11)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S33)[i];
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S22)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S44)[i];
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S12)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S34)[i];
                    this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S21)[i] = this.GMap(dominantPath, ins4p, MTEnum.SparamSXPEnum.S43)[i];
                }

                // When a channel access point exists and its ZeroMatchTerms is set, the block
                // copied just above is cleared again in both streams, leaving only the fixture
                // transmission terms. Without a channel access point the copied values stay.
                if (this.channelAccessPoint != null)
                {
                    bool zeroMatchTerms = this.channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms;

                    if (zeroMatchTerms == true)
                    {
                        this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S11));
                        this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S22));
                        this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S12));
                        this.setZero(this.GMap(dominantPath, port1S4P, MTEnum.SparamSXPEnum.S21));
                        this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S11));
                        this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S22));
                        this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S12));
                        this.setZero(this.GMap(dominantPath, port2S4P, MTEnum.SparamSXPEnum.S21));
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.NE Type G MSTD Exception");
            }
        }

        /// <summary>
        /// Contains the methods that are used to process multistandard typeG data
        /// </summary>
        /// <param name="multiStandardTypeG">Instance of interface that holds setups required for post processing</param>
        /// <param name="ins4p">Normalized standard</param>
        /// <param name="port1S4P">Normalized DUT Port 1</param>
        /// <param name="port2S4P">Normalized DUT Port2</param>
        /// <remarks>
        /// This method first checks if the streams on which the operations are to be
        /// performed are null. Based on which type of post processing contributor is 
        /// present - Cascaded or Derived the respective operation on the error terms
        /// are performed. For more details on this, please refer to the type G 
        /// algorithm embedded in the product source code
        /// </remarks>
        public void NetworkExtraction_MultistandardG(IMultiStandardTypeGNetworks multiStandardTypeG, IS4PData ins4p, IS4PData port1S4P, IS4PData port2S4P)
        {
            // Two new MTS4PData objects built from the port streams' frequency lists and
            // this.SnPSetups. They are the working streams that NetworkExtractionP_MultistandardG
            // operates on.
            IS4PData acOutTareS4P_Multi1 = new MTS4PData(port1S4P.FreqList, this.SnPSetups);
            IS4PData acOutTareS4P_Multi2 = new MTS4PData(port2S4P.FreqList, this.SnPSetups);

            // Line1 and Standard measurements are logged on every call. Line2 data is read from
            // MeasuredData only when UseLine2 is true.
            this.PrintMeasuredData(multiStandardTypeG.MeasuredData[MTEnum.MultiStandardMeasureType.Line1], "MSTGLine1");

            if (multiStandardTypeG.UseLine2 == true)
            {
                this.PrintMeasuredData(multiStandardTypeG.MeasuredData[MTEnum.MultiStandardMeasureType.Line2], "MSTGLine2");
            }

            this.PrintMeasuredData(multiStandardTypeG.MeasuredData[MTEnum.MultiStandardMeasureType.Standard], "MSTGStandard");

            // Must run before MapInputData. It writes into port1S4P and port2S4P through GMap, and
            // the mapping that follows reads those streams.
            this.NetworkExtractionP_TypeGMSTD(ins4p, port1S4P, port2S4P);

            // MapInputData and MapOutputFiles receive the same four streams and the same
            // DominantPathV2. The port streams come first in the input call and last in the output
            // call.
            this.MapInputData(port1S4P, port2S4P, acOutTareS4P_Multi1, acOutTareS4P_Multi2, multiStandardTypeG.DominantPathV2);

            // The further multistandard stage gets the full IMultiStandardTypeGNetworks setup plus
            // the two working streams.
            this.NetworkExtractionP_MultistandardG(multiStandardTypeG, acOutTareS4P_Multi1, acOutTareS4P_Multi2, multiStandardTypeG.DominantPathV2);

            this.MapOutputFiles(acOutTareS4P_Multi1, acOutTareS4P_Multi2, port1S4P, port2S4P, multiStandardTypeG.DominantPathV2);

            // Coupling and match zeroing run after MapOutputFiles, so they act on whatever that
            // call left in port1S4P and port2S4P. Coupling zeroing takes the dominant path; match
            // zeroing does not.
            if (multiStandardTypeG.ZeroCouplingTerms == true)
            {
                this.NetworkExtraction_TypeGZeroCouplingTerms(multiStandardTypeG.DominantPathV2, port1S4P, port2S4P);
            }

            // This flag comes from the IMultiStandardTypeGNetworks argument and is checked
            // separately from the channel-level ZeroMatchTerms read inside
            // NetworkExtractionP_TypeGMSTD.
            if (multiStandardTypeG.ZeroMatchTerms == true)
            {
                this.NetworkExtraction_TypeGZeroMatchTerms(port1S4P, port2S4P);
            }
        }

        #endregion Methods
    }
}
