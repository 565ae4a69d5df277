/*
 * Relabels the ports of four-port S-parameter data: given a set of sixteen traces and a requested
 * S-parameter, each GMap table here returns the trace at a permuted first and second index. The
 * two dispatchers at the end choose a table from a PhaseLocalizedDominantPath value, one for the
 * output direction and one for the input direction, and pass the data and the requested parameter
 * through unchanged. No state is kept between calls, and a lookup reads only its arguments. Every
 * table in this file maps S11 to S11 and falls back to S11 for any enum value that none of its
 * sixteen cases names.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// A place to put all the still-useful parts of the old calibration
    /// code, but that don't belong as abstract methods in the new MT calibration code.
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Keeps the first index of the requested parameter and swaps second indices 2 and 3, so a
        /// request for S32 returns S33, S13 returns S12 and S24 returns S24. The swap undoes itself
        /// when applied twice, so GMapPhaseLocalizedDominant13To12 can hold exactly the same
        /// entries for the reverse direction.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedDominant13(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            // Seeding with S11 makes S11 the result for any enum value outside the sixteen cases
            // below. S11 itself also maps to S11.
            List<FloatComplex> mylist = myS4P_out.S11;
            // Cases are grouped by first index in the order 1, 3, 2, 4. In this table the case
            // with second index 4 in each group reads its own trace.
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S12; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S14; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S31; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S33; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S32; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S34; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S21; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S23; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S22; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S24; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S41; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S43; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S42; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S44; break;
            }
            return mylist;
        }


        /// <summary>
        /// Moves both indices: first indices 3 and 4 trade places while 1 and 2 stay, and the
        /// second index goes 2 to 4, 3 to 2 and 4 to 3. Worked through, S32 has first index 3
        /// becoming 4 and second index 2 becoming 4, giving S44, and S41 gives S31.
        /// GMapPhaseLocalizedDominant14To12 holds an identical table.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedDominant1342(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            // Unlike the 13 table, the first index changes too: the S3x cases read from S4x traces
            // and the S4x cases from S3x traces.
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S12; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S13; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S41; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S44; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S42; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S43; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S21; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S24; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S22; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S23; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S31; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S34; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S32; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S33; break;
            }
            return mylist;
        }

        /// <summary>
        /// Same entries as GMapPhaseLocalizedDominant13: second indices 2 and 3 trade places and
        /// the first index is kept, so S13 yields S12 and S43 yields S42.
        /// GMapPhaseLocalizedInputDominantTo12 reaches this table for Pathwayone3.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant13To12(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S12; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S14; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S31; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S33; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S32; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S34; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S21; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S23; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S22; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S24; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S41; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S43; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S42; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S44; break;
            }
            return mylist;
        }

        /// <summary>
        /// First indices 2 and 4 trade places with 1 and 3 fixed, and the second index goes 2 to 3,
        /// 3 to 4 and 4 to 2. For S23 the first index becomes 4 and the second becomes 4, returning
        /// S44, while S14 returns S12. GMapPhaseLocalizedDominant14 carries the same table, and the
        /// input dispatcher reaches this one for Pathwayone3421.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant1342To1234(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            // Here the S2x cases read from S4x traces and the S4x cases from S2x traces, while the
            // S1x and S3x cases stay in their own row.
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S12; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S31; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S33; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S34; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S32; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S41; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S43; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S44; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S42; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S21; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S23; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S24; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S22; break;
            }
            return mylist;
        }

        /// <summary>
        /// Identical entries to GMapPhaseLocalizedDominant1342To1234; for instance S21 returns S41
        /// and S34 returns S32. The output dispatcher uses this table as the fallback for every
        /// path value it does not test for explicitly.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant14(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S12; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S31; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S33; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S34; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S32; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S41; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S43; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S44; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S42; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S21; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S23; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S24; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S22; break;
            }
            return mylist;
        }
        /// <summary>
        /// The first index cycles 2 to 3, 3 to 4 and 4 to 2 while 1 stays, and second indices 2 and
        /// 4 trade places while 3 stays. So S22 returns S34, S33 returns S43 and S41 returns S21.
        /// The output dispatcher picks this table for Pathwayone4231.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant1432(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            // The S2x cases read from S3x traces, the S3x cases from S4x traces and the S4x cases
            // from S2x traces. In every row the second index 3 is kept.
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S12; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S41; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S44; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S43; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S42; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S31; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S34; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S33; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S32; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S21; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S24; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S23; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S22; break;
            }
            return mylist;
        }

        /// <summary>
        /// Same entries as GMapPhaseLocalizedDominant1432, so the input and output dispatchers
        /// resolve Pathwayone4231 to the same relabeling. For example, S24 returns S32 and S42
        /// returns S24.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant1432To1234(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S13; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S12; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S41; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S44; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S43; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S42; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S31; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S34; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S33; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S32; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S21; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S24; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S23; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S22; break;
            }
            return mylist;
        }
        /// <summary>
        /// Same entries as GMapPhaseLocalizedDominant1342: first indices 3 and 4 trade places, and
        /// the second index goes 2 to 4, 3 to 2 and 4 to 3. For example, S13 returns S12 and S44
        /// returns S33. The input dispatcher falls back to this table for any path value it does
        /// not test.
        /// </summary>
        List<FloatComplex> GMapPhaseLocalizedDominant14To12(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            List<FloatComplex> mylist = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case MTEnum.SparamSXPEnum.S11: mylist = myS4P_out.S11; break;//1PT
                case MTEnum.SparamSXPEnum.S12: mylist = myS4P_out.S14; break;//2PT
                case MTEnum.SparamSXPEnum.S13: mylist = myS4P_out.S12; break;//2PT
                case MTEnum.SparamSXPEnum.S14: mylist = myS4P_out.S13; break;
                case MTEnum.SparamSXPEnum.S31: mylist = myS4P_out.S41; break;//1PR
                case MTEnum.SparamSXPEnum.S32: mylist = myS4P_out.S44; break;//2PR
                case MTEnum.SparamSXPEnum.S33: mylist = myS4P_out.S42; break;//2PR
                case MTEnum.SparamSXPEnum.S34: mylist = myS4P_out.S43; break;
                case MTEnum.SparamSXPEnum.S21: mylist = myS4P_out.S21; break;//1QT
                case MTEnum.SparamSXPEnum.S22: mylist = myS4P_out.S24; break;//2QT
                case MTEnum.SparamSXPEnum.S23: mylist = myS4P_out.S22; break;//2QT
                case MTEnum.SparamSXPEnum.S24: mylist = myS4P_out.S23; break;
                case MTEnum.SparamSXPEnum.S41: mylist = myS4P_out.S31; break;//1QR
                case MTEnum.SparamSXPEnum.S42: mylist = myS4P_out.S34; break;//2QR
                case MTEnum.SparamSXPEnum.S43: mylist = myS4P_out.S32; break;//2QR
                case MTEnum.SparamSXPEnum.S44: mylist = myS4P_out.S33; break;
            }
            return mylist;
        }
        /// <summary>
        /// Selects the output-direction table from PortA and returns whatever that table yields for
        /// sparamSXPEnum. Each test returns at once on a match, so the first equal value wins. Any
        /// PortA value not listed here reaches GMapPhaseLocalizedDominant14.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedOutput12ToDominant(AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath PortA, AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            // Pathwayone goes to GMapPhaseLocalizedDominant12 in both dispatchers.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone)
                return GMapPhaseLocalizedDominant12(myS4P_out, sparamSXPEnum);
            if (PortA == PhaseLocalizedDominantPath.Pathwaythree)
                return GMapPhaseLocalizedDominant1243(myS4P_out, sparamSXPEnum);
            if (PortA == PhaseLocalizedDominantPath.Pathwayone3)
                return GMapPhaseLocalizedDominant13(myS4P_out, sparamSXPEnum);
            // For Pathwayone3421 the output side uses the table whose second index goes 2 to 4.
            // The input dispatcher uses the 2 to 3 table for the same path, so the two directions
            // pick different tables here.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone3421)
                return GMapPhaseLocalizedDominant1342(myS4P_out, sparamSXPEnum);
            // Pathwayone4231 reaches a table with the same entries as the one the input dispatcher
            // picks.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone4231)
                return GMapPhaseLocalizedDominant1432(myS4P_out, sparamSXPEnum);
            else
                return GMapPhaseLocalizedDominant14(myS4P_out, sparamSXPEnum);
        }
        /// <summary>
        /// Selects the input-direction table from PortA, checking the same path values in the same
        /// order as GMapPhaseLocalizedOutput12ToDominant. Any unlisted value falls through to
        /// GMapPhaseLocalizedDominant14To12, whose entries equal those of the table the output side
        /// picks for Pathwayone3421.
        /// </summary>
        private List<FloatComplex> GMapPhaseLocalizedInputDominantTo12(AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath PortA, AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            if (PortA == PhaseLocalizedDominantPath.Pathwayone)
                return GMapPhaseLocalizedDominant12(myS4P_out, sparamSXPEnum);
            // Pathwaythree uses the To1234 variant here, while the output side calls
            // GMapPhaseLocalizedDominant1243 for this path.
            if (PortA == PhaseLocalizedDominantPath.Pathwaythree)
                return GMapPhaseLocalizedDominant1243To1234(myS4P_out, sparamSXPEnum);
            // Pathwayone3 again gets the second-index 2 and 3 swap, because 13To12 and 13 hold the
            // same entries.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone3)
                return GMapPhaseLocalizedDominant13To12(myS4P_out, sparamSXPEnum);
            // Here Pathwayone3421 resolves to the table that swaps first indices 2 and 4. The
            // output side swaps first indices 3 and 4 for this path.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone3421)
                return GMapPhaseLocalizedDominant1342To1234(myS4P_out, sparamSXPEnum);
            // Pathwayone4231 reads the same entries as on the output side, for example S31 returns
            // S41.
            if (PortA == PhaseLocalizedDominantPath.Pathwayone4231)
                return GMapPhaseLocalizedDominant1432To1234(myS4P_out, sparamSXPEnum);
            else
                return GMapPhaseLocalizedDominant14To12(myS4P_out, sparamSXPEnum);
        }
    }
}
