/*
 * Splits four-port measurements into two-port views of port pairs, runs fixture network extraction
 * on each pair, and writes the results into data objects the caller supplies. In the
 * phase-localized reflect case, the dominant path and the reflect port setting choose one or two
 * port pairs. Each pair is pulled from one or two inputs into scratch two-ports, extracted with
 * the delays of its own two ports, and mapped into the first or second four-port output. In the
 * Type F case, a selected port setting decides how one four-port input is cut into two pairs; each
 * pair passes through one reused two-port and is split into per-port outputs with an adapter
 * length. The shared useSecondAdapter field is set to false before every first or single pass, and
 * to true only before the second pass when both reflect ports are used.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        //NW Extraction for Phase Localized - Case G
        private void NetworkExtractionPhaseLocalizedGReflect(
            IS4PData myS4P_in,
            IS4PData myS4P_in2,
            IS4PData myS4P_out1,
            IS4PData myS4P_out2,
            IPhaseLocalizedType4PortNetworks ntwk,
            List<double> TotalEstimatedFixtureLength
            )
        {
            // Runs the Case G reflect extraction for one or both fixture halves. The dominant path
            // decides which two ports form each half, and ReflectPortToUse picks the halves. Port1
            // selects the half that contains Ae and writes myS4P_out1. Any other single value
            // selects the other half and writes myS4P_out2. Both does the Ae half and then the
            // other half. Every pass calls init_NE_TypeGPhaseLocalized,
            // NetworkExtraction_TypeG_PhaseLocalizedReflect and
            // PerformGMapToOutputForPhaseLocalized, in that order.
            try
            {
                //special case, when you have reflect measurement at the end of the fixture.
                var dominantPath = ntwk.DominantPath;
                // Scratch two-port holders sized to the first input's frequency list. myS2P1
                // receives the pair from myS4P_in and myS2P2 the pair from myS4P_in2, and both are
                // refilled on the second pass when both halves are processed.
                var myS2P1 = new MTS2PData(myS4P_in.FreqList, SnPSetups);
                var myS2P2 = new MTS2PData(myS4P_in.FreqList, SnPSetups);
                // DelayToCentralFixture is read at indices 1 to 4, one per port letter: Ae uses 1,
                // Be 2, Ce 3 and De 4. Every call below passes the two delays in the same order as
                // the port pair it extracted.
                var myPortReflect = ntwk.Reflect;
                // True unless the second measurement is DualReflect. Only when it is true is the
                // pair from myS4P_in2 extracted into myS2P2, so under DualReflect myS2P2 reaches
                // the extraction without data from the second input.
                var checkDual = ntwk.Measurement2ToMake != MTEnum.PhaseLocalizedStandard.DualReflect;
                // Intermediate four-port result shared by both passes. It is mapped into
                // myS4P_out1 or myS4P_out2 right after each extraction, before the next pass can
                // overwrite it.
                var myS4P_out3 = new MTS4PData(myS4P_in.FreqList, SnPSetups);
                
                // Each case changes only the port pairs. The first pair in every case includes Ae
                // and feeds myS4P_out1; the second pair holds the remaining two ports and feeds
                // myS4P_out2.
                switch (dominantPath)
                {
                    // Ae pairs with Ce and Be with De. For example, with Both, the first pass
                    // extracts Ae and Ce with delays [1] and [3] into myS4P_out1, and the second
                    // extracts Be and De with [2] and [4] into myS4P_out2.
                    case MTEnum.PhaseLocalizedDominantPath.Port1Before2:
                        // Only Port1 selects the Ae half; every other single-port value falls to
                        // the else branch below and processes the other half.
                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both)
                        {
                            // useSecondAdapter stays false in both single-half branches, including
                            // the one that writes myS4P_out2.
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                // Pulls the Ae–Ce two-port out of the first measurement into
                                // myS2P1.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                                if (checkDual)
                                {
                                    // Same pair from the second measurement, given to the
                                    // extraction as its second two-port.
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                                }
                                // Delays [1] and [3] belong to Ae and Ce, the ports pulled above.
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                                // dominantPath is passed on with the result, so the mapping
                                // receives the same arrangement that chose the ports.
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {
                                // Other half: Be with De, extracted with delays [2] and [4].
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[2], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                                // The single other-half result goes to the second output;
                                // myS4P_out1 is not written on this path.
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else //update both
                        {
                            // Both halves: the first pass runs with the flag false and writes
                            // myS4P_out1.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                            }
                            // Same extraction as the Port1 single-half branch above, so the first
                            // output matches what that branch would produce.
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            // The flag is switched only after the first result has been mapped, so
                            // no part of the first pass sees it set to true.
                            useSecondAdapter = true;
                            // myS2P1 and myS2P2 are reused for the second half. Under DualReflect,
                            // myS2P2 is still not refilled from myS4P_in2.
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[2], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                            // Second-half result goes to myS4P_out2. myS4P_out3 now holds this
                            // pass's result, not the first one.
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;

                    // Ae pairs with De (delays [1], [4]) and Be with Ce ([2], [3]).
                    case MTEnum.PhaseLocalizedDominantPath.Port2Before1:
                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both) //port 1 
                        {
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                // The Ae half for this path uses De as its partner instead of Ce.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {
                                // Other half: Be with Ce and delays [2], [3], written to
                                // myS4P_out2.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Be, MTEnum.CalPort.Ce);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Be, MTEnum.CalPort.Ce);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[2], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else //update both
                        {
                            // Both halves: Ae–De into myS4P_out1 first, then Be–Ce into myS4P_out2
                            // with the flag set.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            useSecondAdapter = true;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Be, MTEnum.CalPort.Ce);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Be, MTEnum.CalPort.Ce);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[2], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;

                    // Ae pairs with Be (delays [1], [2]). The second half takes De first and Ce
                    // second, with delays [4] then [3], so the port order carries over to the
                    // delay order.
                    case MTEnum.PhaseLocalizedDominantPath.Port1Before3:

                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both) 
                        {
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                // Ae–Be half for the Port1 setting.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {
                                // The pair is passed De first, and the delays below follow that
                                // order.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.De, MTEnum.CalPort.Ce);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.De, MTEnum.CalPort.Ce);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[4], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else
                        {
                            // Both halves: Ae–Be into myS4P_out1, then De–Ce into myS4P_out2.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);

                            useSecondAdapter = true;

                            // Second half in De, Ce order, matching delays [4] and [3].
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.De, MTEnum.CalPort.Ce);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.De, MTEnum.CalPort.Ce);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[4], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;

                    // Ae pairs with Ce as in Port1Before2, but the second half is De then Be, with
                    // delays [4] and [2].
                    case MTEnum.PhaseLocalizedDominantPath.Port3Before1:
                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both)
                        {
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {

                                // De comes before Be here, unlike the Be–De order of Port1Before2.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.De, MTEnum.CalPort.Be);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.De, MTEnum.CalPort.Be);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[4], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else
                        {
                            // Both halves: Ae–Ce into myS4P_out1, then De–Be into myS4P_out2.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[3], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);

                            useSecondAdapter = true;

                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.De, MTEnum.CalPort.Be);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.De, MTEnum.CalPort.Be);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[4], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;

                    // Ae pairs with De ([1], [4]); the second half is Ce then Be ([3], [2]).
                    case MTEnum.PhaseLocalizedDominantPath.Port3Before2:
                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both)
                        {
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {
                                // Ce is taken first, so delay [3] precedes [2].
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ce, MTEnum.CalPort.Be);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ce, MTEnum.CalPort.Be);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[3], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else
                        {
                            // Both halves: Ae–De into myS4P_out1, then Ce–Be into myS4P_out2.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);

                            useSecondAdapter = true;

                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ce, MTEnum.CalPort.Be);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ce, MTEnum.CalPort.Be);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[3], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;

                    // Any other dominant path value uses Ae–Be with delays [1], [2] and Ce–De with
                    // [3], [4].
                    default:
                        if (ntwk.Reflect.ReflectPortToUse != MTEnum.ReflectPortToUse.Both) 
                        {
                            useSecondAdapter = false;
                            if (ntwk.Reflect.ReflectPortToUse == MTEnum.ReflectPortToUse.Port1)
                            {
                                // Ae–Be half for the Port1 setting on the default path.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                                    PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            }
                            else
                            {
                                // Other half: Ce with De and delays [3], [4], written to
                                // myS4P_out2.
                                init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ce, MTEnum.CalPort.De);
                                if (checkDual)
                                {
                                    init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ce, MTEnum.CalPort.De);
                                }
                                NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                    ntwk, myPortReflect.DelayToCentralFixture[3], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                                PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                            }
                        }
                        else
                        {
                            // Both halves: Ae–Be into myS4P_out1, then Ce–De into myS4P_out2.
                            useSecondAdapter = false;
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[1], myPortReflect.DelayToCentralFixture[2], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out1);
                            
                            useSecondAdapter = true;
                            
                            init_NE_TypeGPhaseLocalized(myS4P_in, myS2P1, MTEnum.CalPort.Ce, MTEnum.CalPort.De);
                            if (checkDual)
                            {
                                init_NE_TypeGPhaseLocalized(myS4P_in2, myS2P2, MTEnum.CalPort.Ce, MTEnum.CalPort.De);
                            }
                            NetworkExtraction_TypeG_PhaseLocalizedReflect(myS2P1, myS2P2, myS4P_out3,
                                ntwk, myPortReflect.DelayToCentralFixture[3], myPortReflect.DelayToCentralFixture[4], TotalEstimatedFixtureLength);
                            PerformGMapToOutputForPhaseLocalized(dominantPath, myS4P_out3, myS4P_out2);
                        }
                        break;
                }
            }
            catch
            {
                // Any exception from the steps above is replaced by this CalException. Only its
                // fixed text reaches the caller, not the original exception's type or message.
                throw new CalException("BaseCal.NE Type Phase Localized G Exception");
            }
        }

        #region Multistandard TRL [TypeD Network Extraction]

        /// <summary>
        /// Splits one four-port measurement into two port pairs and extracts per-port two-ports
        /// from each. selectedPort decides the pairing. init_NE_TypeF copies each pair into the
        /// single scratch two-port myP4_out, and NetworkExtractionP_TypeD then splits it into two
        /// outputs. Outputs are tied to port letters: myS2P1 to Ae, myS2P2 to Be, myS2P3 to Ce and
        /// myS2P4 to De. adapterLength1 goes with the pair that contains Ae, and adapterLength2
        /// with the other pair. Any failure is rethrown as CalException with a fixed message.
        /// </summary>
        public void NetworkExtraction_TypeF(IS4PData myS4P_in1, IMTS2PData myS2P1, IMTS2PData myS2P2, 
            IMTS2PData myS2P3, IMTS2PData myS2P4, double adapterLength1, double adapterLength2)
        {
            try
            {
                // The default comes from ET31 cast to a CalPort and is used when
                // channelAccessPoint is null.
                MTEnum.CalPort selectedPort = (MTEnum.CalPort)ET31;

                // When a channel access point exists, its network extraction setting replaces the
                // default. Values that match no case below use the default pairing.
                if (channelAccessPoint != null)
                {
                    selectedPort = (MTEnum.CalPort)channelAccessPoint.TrCalibrator.NtwkExtraction.SelectedPort;
                }

                // One scratch two-port serves both pairs. Each NetworkExtractionP_TypeD call must
                // be done with it before init_NE_TypeF fills it with the next pair.
                IMTS2PData myP4_out = new MTS2PData(myS4P_in1.FreqList, SnPSetups);

                switch (selectedPort)
                {
                    // Ae–Be feeds myS2P1 and myS2P2, then Ce–De feeds myS2P3 and myS2P4.
                    case MTEnum.CalPort.ED3: //12
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                        // The order of the output arguments follows the port order of the pair, so
                        // the first port's result lands in myS2P1.
                        NetworkExtractionP_TypeD(myP4_out,  myS2P1, myS2P2, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ce, MTEnum.CalPort.De);
                        NetworkExtractionP_TypeD(myP4_out, myS2P3,  myS2P4, adapterLength2);
                        break;


                    // Ae–De feeds myS2P1 and myS2P4, then Be–Ce feeds myS2P2 and myS2P3.
                    case MTEnum.CalPort.ET32: //14
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P4, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Be, MTEnum.CalPort.Ce);
                        NetworkExtractionP_TypeD(myP4_out, myS2P2, myS2P3, adapterLength2);

                        break;

                    // Ae–Ce and Be–De, with each output matching its port letter.
                    case MTEnum.CalPort.ET31: //13
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P3, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                        NetworkExtractionP_TypeD(myP4_out, myS2P2, myS2P4, adapterLength2);
                        break;

                    // Same pairs as ED3, but the second pair is taken De first, so myS2P4 is
                    // passed before myS2P3 to keep each output on its own port.
                    case MTEnum.CalPort.ET31W1:
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.Be);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P2, adapterLength1); //assume you have the P1, P2
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.De, MTEnum.CalPort.Ce);
                        NetworkExtractionP_TypeD(myP4_out, myS2P4, myS2P3, adapterLength2);
                        break;

                    // Same pairs as ET31, with the second pair reversed to De then Be and the
                    // outputs reversed to match.
                    case MTEnum.CalPort.ET31W2:
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P3, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.De, MTEnum.CalPort.Be);
                        NetworkExtractionP_TypeD(myP4_out, myS2P4, myS2P2, adapterLength2);

                        break;
                    // Same pairs as ET32, with the second pair taken Ce then Be.
                    case MTEnum.CalPort.ET32W2:
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.De);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P4, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ce, MTEnum.CalPort.Be);
                        NetworkExtractionP_TypeD(myP4_out, myS2P3, myS2P2, adapterLength2);
                        break;

                    // Unlisted port values use the ET31 pairing, with Ae–Ce on adapterLength1 and
                    // Be–De on adapterLength2.
                    default:
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Ae, MTEnum.CalPort.Ce);
                        NetworkExtractionP_TypeD(myP4_out, myS2P1, myS2P3, adapterLength1);
                        init_NE_TypeF(myS4P_in1, myP4_out, MTEnum.CalPort.Be, MTEnum.CalPort.De);
                        NetworkExtractionP_TypeD(myP4_out, myS2P2, myS2P4, adapterLength2);
                        break;
                }
            }
            catch
            {
                // Replaces any exception, whether from reading the selected port, creating the
                // scratch two-port or an extraction step, with a CalException that carries only
                // this text.
                throw new CalException("BaseCal.NE Type F Exception");
            }
        }
        #endregion


        //
        // Multistandard TRL [TypeF Network Extraction]
        //
        public void NetworkExtraction_MultistandardF(IMultiStandardTypeFNetworks multistandardSetup, IMTS2PData output1, IMTS2PData output2, IMTS2PData output3, IMTS2PData output4)
        {
            // Public entry for a multistandard Type F setup. It passes its arguments unchanged to
            // NetworkExtractionP_MultistandardF and has no try/catch, so failures reach the caller
            // as thrown there, unlike the two methods above.
            NetworkExtractionP_MultistandardF(multistandardSetup, output1, output2, output3, output4);

        }
               
    }
}
