/*
 * Takes one measured calibration standard and stores its S-parameter data under string keys.
 * CalDataIn receives the standard type and a port bit mask. It runs two setup calls, then applies
 * top-shelf interpolation when calMethod is TxxP or TxxN. A single switch on the standard type
 * then passes each relevant buffer to DataIn and writeStandard, using a key built from the
 * standard and the port or port pair. Several thru cases also update calMethod, calMethod2,
 * UseTrueThru or myTrueThru, and point the shared S-parameter members at the channel access
 * point's RecipOrtho or Sparam buffers, so the order of stores inside a branch matters. For three
 * error models a reflection response step follows the switch, and any exception is rethrown as a
 * CalException.
 */
using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration {
    [Serializable()]
    public class BaseCal {
        /// <summary>
        /// Port bits in calPort map as 1 = port 1, 2 = port 2, 4 = port 3 and 8 = port 4, as the
        /// pairings below show: mask 5 (1 + 4) selects the S11/S13/S31/S33 buffers and
        /// myTrueThru[Port1|Port3]. Single-port standards test 1, 2, 4 and 8; two-port standards
        /// test 3, 5, 9, 6, 10 and 12, in that order. Each if/else chain stops at the first test
        /// that passes. If no test passes, that standard stores nothing, but the steps before the
        /// chain (addThru, addPortMethod, calMethod2) have still run.
        /// </summary>
        public virtual void CalDataIn(MTEnum.CalMeasurementType myStandard, UShortBitFieldClass calPort) {
            // This function is called when a channel access point calStandard changes and writes a new set of 
            // S-parameter data to table. The cal class object sends this new data
            // to the proper error bank

            try {
                // first, turn mask into a CalPortBitField object so calPort function can be used
                // CalPortBitField=ushort so can cast off a UshortBitFieldClass object
                CalPortBitField mask = (CalPortBitField)calPort.Mask;

                // Both setup calls run before anything below reads Freq, NPoints or the
                // S-parameter members, so whatever they prepare is in place when the interpolation
                // and the switch use those members.
                PerformCalDataInInit();
                setupData_2();
                // Top-shelf interpolation applies only when calMethod is TxxP or TxxN; for every
                // other method the buffers reach the switch as they are. It runs before the
                // switch, so any change interp_TopShelf makes to the buffers is what DataIn and
                // writeStandard receive afterwards.
                if (calMethod == MTEnum.CalMethod.TxxP || calMethod == MTEnum.CalMethod.TxxN) {
                    // Both lists start empty, with room reserved for NPoints entries. They go to
                    // checkTopShelf first and then, untouched here, to interp_TopShelf, so
                    // whatever checkTopShelf leaves in them is what the interpolation works from.
                    List<int> lst1 = new List<int>(NPoints);
                    List<int> lst2 = new List<int>(NPoints);
                    // The result goes into the AC_Interp_Check member rather than a local, so it
                    // outlives this call. When calMethod is neither TxxP nor TxxN this line does
                    // not run, and the member keeps whatever value it held before.
                    AC_Interp_Check = checkTopShelf(Freq, lst1, lst2);
                    // On a 4-port setup the port pair in calPort picks which four buffers are
                    // interpolated. On any other port count the port 1/2 buffers are used and
                    // calPort plays no part in the interpolation.
                    if (NPorts == 4) {
                        if (AC_Interp_Check) {
                            // The pairs are tried in a fixed order: 1-2, 1-3, 1-4, 2-3, 2-4, 3-4.
                            // If the check passes but calPort matches none of them, as with a
                            // single-port mask such as 4, no interpolation runs.
                            if (calPort.AllOn((ushort)3)) {
                                // The arguments are the pair's reflection and transmission buffers
                                // in the order Sii, Sij, Sji, Sjj. For mask 3 (ports 1 and 2) that
                                // is S11, S12, S21, S22.
                                interp_TopShelf(Freq, lst1, lst2, S11r, S12r, S21r, S22r);
                            }
                            else if (calPort.AllOn((ushort)5)) {
                                // Mask 5 is 1 + 4, which is ports 1 and 3, hence S11, S13, S31 and
                                // S33.
                                interp_TopShelf(Freq, lst1, lst2, S11r, S13r, S31r, S33r);
                            }
                            else if (calPort.AllOn((ushort)9)) {
                                // Mask 9 is 1 + 8, which is ports 1 and 4.
                                interp_TopShelf(Freq, lst1, lst2, S11r, S14r, S41r, S44r);
                            }
                            else if (calPort.AllOn((ushort)6)) {
                                // Mask 6 is 2 + 4, which is ports 2 and 3, the first pair that
                                // does not include port 1.
                                interp_TopShelf(Freq, lst1, lst2, S22r, S23r, S32r, S33r);
                            }
                            else if (calPort.AllOn((ushort)10)) {
                                interp_TopShelf(Freq, lst1, lst2, S22r, S24r, S42r, S44r);
                            }
                            else if (calPort.AllOn((ushort)12)) {
                                // Mask 12 is 4 + 8, which is ports 3 and 4, the last pair tried.
                                interp_TopShelf(Freq, lst1, lst2, S33r, S34r, S43r, S44r);
                            }
                        }
                    }
                    else {
                        if (AC_Interp_Check) {
                            // This path applies to any port count other than 4 and always uses the
                            // 1/2 buffers, even when calPort names another pair.
                            interp_TopShelf(Freq, lst1, lst2, S11r, S12r, S21r, S22r);
                        }
                    }
                }
                // Declared before the switch, but assigned and read only in the ThreeSolR case,
                // where it carries the current frequency list to CalFreqDataIn.
                List<Double> ThreeSolt1;
                // Each case stores buffers under string keys: the prefix names the standard and
                // the suffix names the port or pair. For example, O1 is an open on port 1, and
                // T1311/T13/T31/T1333 is a thru between ports 1 and 3. Some keys are used by more
                // than one case (L1 to L4 by Load and RefOpenTwoStep, LL1 to LL4 by LoadSingleCoax
                // and RefShortTwoStep, T11 and its kin by several thru cases), so different
                // standards can feed the same entry.
                switch (myStandard) {
                    // Single-port open. Bit 1, 2, 4 or 8 selects port 1, 2, 3 or 4 and its
                    // reflection buffer, stored as O1 to O4. The ports are tried from 1 up and
                    // only the first match is stored, so one call stores at most one port.
                    case MTEnum.CalMeasurementType.Open:
                        if (calPort.AllOn((ushort) 1)) {
                            // DataIn comes first and writeStandard follows with the same key and
                            // buffer; every branch that calls both keeps this order.
                            DataIn("O1", S11r);
                            writeStandard("O1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("O2", S22r);
                            writeStandard("O2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("O3", S33r);
                            writeStandard("O3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("O4", S44r);
                            writeStandard("O4", S44r);
                        }
                        break;
                    // Same port selection as Open, stored under S1 to S4.
                    case MTEnum.CalMeasurementType.OpenSingleCoax:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("S1", S11r);
                            writeStandard("S1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("S2", S22r);
                            writeStandard("S2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("S3", S33r);
                            writeStandard("S3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("S4", S44r);
                            writeStandard("S4", S44r);
                        }
                        break;
                    // Same port selection again, stored under SS1 to SS4.
                    case MTEnum.CalMeasurementType.OpenRecipCoax:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("SS1", S11r);
                            writeStandard("SS1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("SS2", S22r);
                            writeStandard("SS2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("SS3", S33r);
                            writeStandard("SS3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("SS4", S44r);
                            writeStandard("SS4", S44r);
                        }
                        break;
                    // OpenRecipOrtho stores SSS1 to SSS4 through DataIn only; no branch of this
                    // case calls writeStandard.
                    case MTEnum.CalMeasurementType.OpenRecipOrtho:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("SSS1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("SSS2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("SSS3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("SSS4", S44r);
                        }
                        break;
                    // Load stores L1 to L4. RefOpenTwoStep near the end of the switch stores under
                    // the same four keys, so both standards feed the same entries.
                    case MTEnum.CalMeasurementType.Load:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1", S11r);
                            writeStandard("L1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2", S22r);
                            writeStandard("L2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3", S33r);
                            writeStandard("L3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4", S44r);
                            writeStandard("L4", S44r);
                        }
                        break;
                    // This case runs only when ports 1 and 2 are both in calPort; any other mask
                    // stores nothing and leaves UseTrueThru unchanged. Inside the branch,
                    // ErrorModel chooses what is stored.
                    case MTEnum.CalMeasurementType.ThreeSolR://TX_Only,FASTCAL
                        if (calPort.AllOn((ushort)3)) {
                            // A new empty list on every call, filled by LoadCurrFreqList. Only the
                            // two one-port models below use it; the XErrorS21 and XErrorS12 models
                            // leave it empty.
                            ThreeSolt1 = new List<Double>();
                            if (ErrorModel == MTEnum.CalType.XError1Port) {
                                // The frequency list is stored before the reflection data and is
                                // tagged with the port being calibrated: Port1 here, Port2 in the
                                // XError2Port branch.
                                LoadCurrFreqList(ThreeSolt1);
                                CalFreqDataIn(MTEnum.CalPortBit.Port1, ThreeSolt1);
                                DataIn("TXXP1", S11r);
                                writeStandard("TXXP1", S11r);
                                // The S21r member is pointed at the channel access point's
                                // ThreeSolR Sparam buffer. It keeps that reference after this
                                // call, until something assigns it again, so later reads of S21r
                                // in this object see that buffer rather than the measured
                                // transmission.
                                S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ThreeSolR].DataBuffer;
                                // BX_1 is the key in all four ErrorModel branches. The buffer
                                // stored under it is the ThreeSolR buffer each time, reached
                                // through S21r for XError1Port and XErrorS21, and through S12r for
                                // XError2Port and XErrorS12.
                                DataIn("BX_1", S21r);
                                writeStandard("BX_1", S21r);
                            }
                            else if (ErrorModel == MTEnum.CalType.XError2Port) {
                                // The port 2 model follows the same order as the port 1 model:
                                // frequency list, then the S22r reflection as TXXP2, then BX_1.
                                LoadCurrFreqList(ThreeSolt1);
                                CalFreqDataIn(MTEnum.CalPortBit.Port2, ThreeSolt1);
                                DataIn("TXXP2", S22r);
                                writeStandard("TXXP2", S22r);
                                // Here the ThreeSolR buffer goes through S12r instead of S21r, and
                                // S12r keeps that reference afterwards.
                                S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ThreeSolR].DataBuffer;
                                DataIn("BX_1", S12r);
                                writeStandard("BX_1", S12r);
                            }
                            else if (ErrorModel == MTEnum.CalType.XErrorS21) {
                                // The transmission-only models store just BX_1, with no frequency
                                // list and no reflection key.
                                S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ThreeSolR].DataBuffer;
                                DataIn("BX_1", S21r);
                                writeStandard("BX_1", S21r);
                            }
                            else if (ErrorModel == MTEnum.CalType.XErrorS12) {
                                S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ThreeSolR].DataBuffer;
                                DataIn("BX_1", S12r);
                                writeStandard("BX_1", S12r);
                            }
                            // Cleared whichever ErrorModel branch ran, including when ErrorModel
                            // matches none of the four.
                            UseTrueThru = false;
                        }
                        break;
                    // LoadSingleCoax stores LL1 to LL4, the same keys RefShortTwoStep writes at
                    // the end of the switch.
                    case MTEnum.CalMeasurementType.LoadSingleCoax:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("LL1", S11r);
                            writeStandard("LL1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("LL2", S22r);
                            writeStandard("LL2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("LL3", S33r);
                            writeStandard("LL3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("LL4", S44r);
                            writeStandard("LL4", S44r);
                        }
                        break;
                    // LoadRecipCoax stores LLL1 to LLL4. These differ from the six-character
                    // LLL11-style keys of ThruSimpleTwoStep.
                    case MTEnum.CalMeasurementType.LoadRecipCoax:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("LLL1", S11r);
                            writeStandard("LLL1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("LLL2", S22r);
                            writeStandard("LLL2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("LLL3", S33r);
                            writeStandard("LLL3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("LLL4", S44r);
                            writeStandard("LLL4", S44r);
                        }
                        break;
                    // addThru and addPortMethod(SOLT) run on the mask before the pair test, so
                    // they take effect even when calPort matches no pair. Each pair branch stores
                    // two reflections and two transmissions, sets the pair's myTrueThru entry to
                    // false and clears UseTrueThru.
                    case MTEnum.CalMeasurementType.ThruSimple:
                        addThru(mask);
                        addPortMethod(mask, MTEnum.CalMethod.SOLT);
                        if (calPort.AllOn((ushort)3)) {
                            // Ports 1 and 2 use the short keys T11, T12, T21 and T22. ThruUnknown,
                            // ThruSimpleSingleCoax and ThruSimpleAskRecip store under these same
                            // keys.
                            DataIn("T11", S11r);
                            DataIn("T12", S12r);
                            DataIn("T21", S21r);
                            DataIn("T22", S22r);
                            writeStandard("T11", S11r);
                            writeStandard("T12", S12r);
                            writeStandard("T21", S21r);
                            writeStandard("T22", S22r);
                            UseTrueThru = false;
                            // myTrueThru is indexed by the OR of the two CalPortBit flags, so each
                            // pair has its own entry. UseTrueThru is one flag shared by all pairs.
                            myTrueThru[MTEnum.CalPortBit.Port1|MTEnum.CalPortBit.Port2] = false;
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("T1311", S11r);
                            // Other pairs name the transmissions T plus the two port digits, and
                            // the reflections T plus the pair plus the doubled port digit: T1311
                            // for port 1 and T1333 for port 3.
                            DataIn("T13", S13r);
                            DataIn("T31", S31r);
                            DataIn("T1333", S33r);
                            writeStandard("T1311", S11r);
                            writeStandard("T13", S13r);
                            writeStandard("T31", S31r);
                            writeStandard("T1333", S33r);
                            UseTrueThru = false;
                            myTrueThru[MTEnum.CalPortBit.Port1|MTEnum.CalPortBit.Port3] = false;
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("T1411", S11r);
                            DataIn("T14", S14r);
                            DataIn("T41", S41r);
                            DataIn("T1444", S44r);
                            writeStandard("T1411", S11r);
                            writeStandard("T14", S14r);
                            writeStandard("T41", S41r);
                            writeStandard("T1444", S44r);
                            UseTrueThru = false;
                            myTrueThru[MTEnum.CalPortBit.Port1|MTEnum.CalPortBit.Port4] = false;
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            // For mask 6 (ports 2 and 3) the reflections are T2322 from S22r and
                            // T2333 from S33r.
                            DataIn("T2322", S22r);
                            DataIn("T23", S23r);
                            DataIn("T32", S32r);
                            DataIn("T2333", S33r);
                            writeStandard("T2322", S22r);
                            writeStandard("T23", S23r);
                            writeStandard("T32", S32r);
                            writeStandard("T2333", S33r);
                            UseTrueThru = false;
                            myTrueThru[MTEnum.CalPortBit.Port2|MTEnum.CalPortBit.Port3] = false;
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("T2422", S22r);
                            DataIn("T24", S24r);
                            DataIn("T42", S42r);
                            DataIn("T2444", S44r);
                            writeStandard("T2422", S22r);
                            writeStandard("T24", S24r);
                            writeStandard("T42", S42r);
                            writeStandard("T2444", S44r);
                            UseTrueThru = false;
                            myTrueThru[MTEnum.CalPortBit.Port2 | MTEnum.CalPortBit.Port4] = false;
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            // Mask 12 (ports 3 and 4) gives T3433, T34, T43 and T3444.
                            DataIn("T3433", S33r);
                            DataIn("T34", S34r);
                            DataIn("T43", S43r);
                            DataIn("T3444", S44r);
                            writeStandard("T3433", S33r);
                            writeStandard("T34", S34r);
                            writeStandard("T43", S43r);
                            writeStandard("T3444", S44r);
                            UseTrueThru = false;
                            myTrueThru[MTEnum.CalPortBit.Port3 | MTEnum.CalPortBit.Port4] = false;
                        }
                        break;
                    // Both branches store the same four ASSUR keys from S11r, S12r, S21r and S22r.
                    // Whatever calPort holds, the stored data comes from the port 1/2 buffers.
                    case MTEnum.CalMeasurementType.Solt:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("ASSUR11", S11r);
                            DataIn("ASSUR12", S12r);
                            DataIn("ASSUR21", S21r);
                            DataIn("ASSUR22", S22r);
                            writeStandard("ASSUR11", S11r);
                            writeStandard("ASSUR12", S12r);
                            writeStandard("ASSUR21", S21r);
                            writeStandard("ASSUR22", S22r);
                        }
                        else {
                            DataIn("ASSUR11", S11r);
                            DataIn("ASSUR12", S12r);
                            DataIn("ASSUR21", S21r);
                            DataIn("ASSUR22", S22r);
                            writeStandard("ASSUR11", S11r);
                            writeStandard("ASSUR12", S12r);
                            writeStandard("ASSUR21", S21r);
                            writeStandard("ASSUR22", S22r);
                        }
                        break;
                    // Uses the same keys as ThruSimple but calls no addThru, and sets UseTrueThru
                    // and the pair's myTrueThru entry to true. Whichever of ThruSimple or
                    // ThruUnknown ran last for a pair decides that pair's entry and the shared
                    // flag.
                    case MTEnum.CalMeasurementType.ThruUnknown:
                        addPortMethod(mask, MTEnum.CalMethod.SOLT);
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("T11", S11r);
                            DataIn("T12", S12r);
                            DataIn("T21", S21r);
                            DataIn("T22", S22r);
                            writeStandard("T11", S11r);
                            writeStandard("T12", S12r);
                            writeStandard("T21", S21r);
                            writeStandard("T22", S22r);
                            // UseTrueThru is shared across pairs, so this call sets it to true
                            // even if an earlier ThruSimple call on another pair cleared it.
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port1 | MTEnum.CalPortBit.Port2] = true;
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("T1311", S11r);
                            DataIn("T13", S13r);
                            DataIn("T31", S31r);
                            DataIn("T1333", S33r);
                            writeStandard("T1311", S11r);
                            writeStandard("T13", S13r);
                            writeStandard("T31", S31r);
                            writeStandard("T1333", S33r);
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port1 | MTEnum.CalPortBit.Port3] = true;
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("T1411", S11r);
                            DataIn("T14", S14r);
                            DataIn("T41", S41r);
                            DataIn("T1444", S44r);
                            writeStandard("T1411", S11r);
                            writeStandard("T14", S14r);
                            writeStandard("T41", S41r);
                            writeStandard("T1444", S44r);
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port1 | MTEnum.CalPortBit.Port4] = true;
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("T2322", S22r);
                            DataIn("T23", S23r);
                            DataIn("T32", S32r);
                            DataIn("T2333", S33r);
                            writeStandard("T2322", S22r);
                            writeStandard("T23", S23r);
                            writeStandard("T32", S32r);
                            writeStandard("T2333", S33r);
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port2 | MTEnum.CalPortBit.Port3] = true;
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("T2422", S22r);
                            DataIn("T24", S24r);
                            DataIn("T42", S42r);
                            DataIn("T2444", S44r);
                            writeStandard("T2422", S22r);
                            writeStandard("T24", S24r);
                            writeStandard("T42", S42r);
                            writeStandard("T2444", S44r);
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port2 | MTEnum.CalPortBit.Port4] = true;
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            DataIn("T3433", S33r);
                            DataIn("T34", S34r);
                            DataIn("T43", S43r);
                            DataIn("T3444", S44r);
                            writeStandard("T3433", S33r);
                            writeStandard("T34", S34r);
                            writeStandard("T43", S43r);
                            writeStandard("T3444", S44r);
                            UseTrueThru = true;
                            myTrueThru[MTEnum.CalPortBit.Port3 | MTEnum.CalPortBit.Port4] = true;
                        }
                        break;
                    // Ports 1 and 2 get pair-specific keys TL11 to TL22. Every other pair writes
                    // the generic keys TLxx, TLxy, TLyx and TLyy, where xx is the lower-numbered
                    // port's reflection and yy the higher one's. Because of this, the key does not
                    // record which pair supplied the data.
                    case MTEnum.CalMeasurementType.TransUnknownSingleCoax:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("TL11", S11r);
                            DataIn("TL12", S12r);
                            DataIn("TL21", S21r);
                            DataIn("TL22", S22r);
                            writeStandard("TL11", S11r);
                            writeStandard("TL12", S12r);
                            writeStandard("TL21", S21r);
                            writeStandard("TL22", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            // For mask 5, TLxx is S11r, TLxy is S13r, TLyx is S31r and TLyy is
                            // S33r.
                            DataIn("TLxx", S11r);
                            DataIn("TLxy", S13r);
                            DataIn("TLyx", S31r);
                            DataIn("TLyy", S33r);
                            writeStandard("TLxx", S11r);
                            writeStandard("TLxy", S13r);
                            writeStandard("TLyx", S31r);
                            writeStandard("TLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("TLxx", S11r);
                            DataIn("TLxy", S14r);
                            DataIn("TLyx", S41r);
                            DataIn("TLyy", S44r);
                            writeStandard("TLxx", S11r);
                            writeStandard("TLxy", S14r);
                            writeStandard("TLyx", S41r);
                            writeStandard("TLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            // For mask 6, the lower port is 2, so S22r becomes TLxx and S33r
                            // becomes TLyy.
                            DataIn("TLxx", S22r);
                            DataIn("TLxy", S23r);
                            DataIn("TLyx", S32r);
                            DataIn("TLyy", S33r);
                            writeStandard("TLxx", S22r);
                            writeStandard("TLxy", S23r);
                            writeStandard("TLyx", S32r);
                            writeStandard("TLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("TLxx", S22r);
                            DataIn("TLxy", S24r);
                            DataIn("TLyx", S42r);
                            DataIn("TLyy", S44r);
                            writeStandard("TLxx", S22r);
                            writeStandard("TLxy", S24r);
                            writeStandard("TLyx", S42r);
                            writeStandard("TLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            DataIn("TLxx", S33r);
                            DataIn("TLxy", S34r);
                            DataIn("TLyx", S43r);
                            DataIn("TLyy", S44r);
                            writeStandard("TLxx", S33r);
                            writeStandard("TLxy", S34r);
                            writeStandard("TLyx", S43r);
                            writeStandard("TLyy", S44r);
                        }
                        break;
                    // Same layout as TransUnknownSingleCoax, with TLL keys: pair-specific for
                    // ports 1 and 2, generic xx/xy/yx/yy for the rest.
                    case MTEnum.CalMeasurementType.TransUnknownSingleCoax2:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("TLL11", S11r);
                            DataIn("TLL12", S12r);
                            DataIn("TLL21", S21r);
                            DataIn("TLL22", S22r);
                            writeStandard("TLL11", S11r);
                            writeStandard("TLL12", S12r);
                            writeStandard("TLL21", S21r);
                            writeStandard("TLL22", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("TLLxx", S11r);
                            DataIn("TLLxy", S13r);
                            DataIn("TLLyx", S31r);
                            DataIn("TLLyy", S33r);
                            writeStandard("TLLxx", S11r);
                            writeStandard("TLLxy", S13r);
                            writeStandard("TLLyx", S31r);
                            writeStandard("TLLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("TLLxx", S11r);
                            DataIn("TLLxy", S14r);
                            DataIn("TLLyx", S41r);
                            DataIn("TLLyy", S44r);
                            writeStandard("TLLxx", S11r);
                            writeStandard("TLLxy", S14r);
                            writeStandard("TLLyx", S41r);
                            writeStandard("TLLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("TLLxx", S22r);
                            DataIn("TLLxy", S23r);
                            DataIn("TLLyx", S32r);
                            DataIn("TLLyy", S33r);
                            writeStandard("TLLxx", S22r);
                            writeStandard("TLLxy", S23r);
                            writeStandard("TLLyx", S32r);
                            writeStandard("TLLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("TLLxx", S22r);
                            DataIn("TLLxy", S24r);
                            DataIn("TLLyx", S42r);
                            DataIn("TLLyy", S44r);
                            writeStandard("TLLxx", S22r);
                            writeStandard("TLLxy", S24r);
                            writeStandard("TLLyx", S42r);
                            writeStandard("TLLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            DataIn("TLLxx", S33r);
                            DataIn("TLLxy", S34r);
                            DataIn("TLLyx", S43r);
                            DataIn("TLLyy", S44r);
                            writeStandard("TLLxx", S33r);
                            writeStandard("TLLxy", S34r);
                            writeStandard("TLLyx", S43r);
                            writeStandard("TLLyy", S44r);
                        }
                        break;
                    // Same layout again, with TLLL keys.
                    case MTEnum.CalMeasurementType.TransUnknownSingleCoax3:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("TLLL11", S11r);
                            DataIn("TLLL12", S12r);
                            DataIn("TLLL21", S21r);
                            DataIn("TLLL22", S22r);
                            writeStandard("TLLL11", S11r);
                            writeStandard("TLLL12", S12r);
                            writeStandard("TLLL21", S21r);
                            writeStandard("TLLL22", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("TLLLxx", S11r);
                            DataIn("TLLLxy", S13r);
                            DataIn("TLLLyx", S31r);
                            DataIn("TLLLyy", S33r);
                            writeStandard("TLLLxx", S11r);
                            writeStandard("TLLLxy", S13r);
                            writeStandard("TLLLyx", S31r);
                            writeStandard("TLLLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("TLLLxx", S11r);
                            DataIn("TLLLxy", S14r);
                            DataIn("TLLLyx", S41r);
                            DataIn("TLLLyy", S44r);
                            writeStandard("TLLLxx", S11r);
                            writeStandard("TLLLxy", S14r);
                            writeStandard("TLLLyx", S41r);
                            writeStandard("TLLLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("TLLLxx", S22r);
                            DataIn("TLLLxy", S23r);
                            DataIn("TLLLyx", S32r);
                            DataIn("TLLLyy", S33r);
                            writeStandard("TLLLxx", S22r);
                            writeStandard("TLLLxy", S23r);
                            writeStandard("TLLLyx", S32r);
                            writeStandard("TLLLyy", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("TLLLxx", S22r);
                            DataIn("TLLLxy", S24r);
                            DataIn("TLLLyx", S42r);
                            DataIn("TLLLyy", S44r);
                            writeStandard("TLLLxx", S22r);
                            writeStandard("TLLLxy", S24r);
                            writeStandard("TLLLyx", S42r);
                            writeStandard("TLLLyy", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            DataIn("TLLLxx", S33r);
                            DataIn("TLLLxy", S34r);
                            DataIn("TLLLyx", S43r);
                            DataIn("TLLLyy", S44r);
                            writeStandard("TLLLxx", S33r);
                            writeStandard("TLLLxy", S34r);
                            writeStandard("TLLLyx", S43r);
                            writeStandard("TLLLyy", S44r);
                        }
                        break;
                    // Registers the thru and the THRU method on the mask. For each pair it then
                    // stores the thru data, points the pair's S-parameter members at RecipOrtho
                    // buffers, and stores those as well. The order matters: the T keys are stored
                    // before the members are reassigned, otherwise they would receive RecipOrtho
                    // data. No true-thru flag changes here.
                    case MTEnum.CalMeasurementType.ThruSimpleSingleCoax:
                        addThru(mask);
                        addPortMethod(mask, MTEnum.CalMethod.THRU);
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("T11", S11r);
                            DataIn("T12", S12r);
                            DataIn("T21", S21r);
                            DataIn("T22", S22r);
                            writeStandard("T11", S11r);
                            writeStandard("T12", S12r);
                            writeStandard("T21", S21r);
                            writeStandard("T22", S22r);
                            // update recip ortho and fast cal data
                            // first, set cal method based on existing cals (SOLT, THRU, LOAD, OPEN, SHORT)
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("A1B1", S11r);
                            DataIn("A2B2", S22r);
                            writeStandard("A1B1", S11r);
                            writeStandard("A2B2", S22r);
                            // Only a SOLT calMethod is changed to THRU. Any other current method,
                            // TxxP for example, stays as it is.
                            if (calMethod == MTEnum.CalMethod.SOLT) {
                                calMethod = MTEnum.CalMethod.THRU;
                            }
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("T1311", S11r);
                            DataIn("T13", S13r);
                            DataIn("T31", S31r);
                            DataIn("T1333", S33r);
                            writeStandard("T1311", S11r);
                            writeStandard("T13", S13r);
                            writeStandard("T31", S31r);
                            writeStandard("T1333", S33r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T13A1B1", S11r);
                            DataIn("T13A3B3", S33r);
                            writeStandard("T13A1B1", S11r);
                            writeStandard("T13A3B3", S33r);
                            
                            // THIS IS THE "R" ERROR FOR THE CAL PORR 1 &3 PAIR
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R1311", S11r);
                            DataIn("R13", S13r);
                            DataIn("R31", S31r);
                            DataIn("R1333", S33r);
                            writeStandard("R1311", S11r);
                            writeStandard("R13", S13r);
                            writeStandard("R31", S31r);
                            writeStandard("R1333", S33r);
                            if (calMethod == MTEnum.CalMethod.SOLT) {
                                calMethod = MTEnum.CalMethod.THRU;
                            }
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("T1411", S11r);
                            DataIn("T14", S14r);
                            DataIn("T41", S41r);
                            DataIn("T1444", S44r);
                            writeStandard("T1411", S11r);
                            writeStandard("T14", S14r);
                            writeStandard("T41", S41r);
                            writeStandard("T1444", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T14A1B1", S11r);
                            DataIn("T14A4B4", S44r);
                            writeStandard("T14A1B1", S11r);
                            writeStandard("T14A4B4", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R1411", S11r);
                            DataIn("R14", S14r);
                            DataIn("R41", S41r);
                            DataIn("R1444", S44r);
                            writeStandard("R1411", S11r);
                            writeStandard("R14", S14r);
                            writeStandard("R41", S41r);
                            writeStandard("R1444", S44r);
                            if (calMethod == MTEnum.CalMethod.SOLT) {
                                calMethod = MTEnum.CalMethod.THRU;
                            }
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("T2322", S22r);
                            DataIn("T23", S23r);
                            DataIn("T32", S32r);
                            DataIn("T2333", S33r);
                            writeStandard("T2322", S22r);
                            writeStandard("T23", S23r);
                            writeStandard("T32", S32r);
                            writeStandard("T2333", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T23A2B2", S22r);
                            DataIn("T23A3B3", S33r);
                            writeStandard("T23A2B2", S22r);
                            writeStandard("T23A3B3", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R2322", S22r);
                            DataIn("R23", S23r);
                            DataIn("R32", S32r);
                            DataIn("R2333", S33r);
                            writeStandard("R2322", S22r);
                            writeStandard("R23", S23r);
                            writeStandard("R32", S32r);
                            writeStandard("R2333", S33r);
                            if (calMethod == MTEnum.CalMethod.SOLT) {
                                calMethod = MTEnum.CalMethod.THRU;
                            }
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("T2422", S22r);
                            DataIn("T24", S24r);
                            DataIn("T42", S42r);
                            DataIn("T2444", S44r);
                            writeStandard("T2422", S22r);
                            writeStandard("T24", S24r);
                            writeStandard("T42", S42r);
                            writeStandard("T2444", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T24A2B2", S22r);
                            DataIn("T24A4B4", S44r);
                            writeStandard("T24A2B2", S22r);
                            writeStandard("T24A4B4", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R2422", S22r);
                            DataIn("R24", S24r);
                            DataIn("R42", S42r);
                            DataIn("R2444", S44r);
                            writeStandard("R2422", S22r);
                            writeStandard("R24", S24r);
                            writeStandard("R42", S42r);
                            writeStandard("R2444", S44r);
                            if (calMethod == MTEnum.CalMethod.SOLT) {
                                calMethod = MTEnum.CalMethod.THRU;
                            }
                        }
                        else if (calPort.AllOn((ushort)12)) {
                        }
                        // Ports 3 and 4 reach the empty branch just above, so for that pair only
                        // addThru and addPortMethod(THRU) take effect and nothing is stored.
                        break;
                    // Stores only the pair's two transmissions, as X plus the two port digits,
                    // with the receiving port first: X21 and X12 for ports 1 and 2. Only the port
                    // 1/2 branch also calls writeStandard. No method or flag changes.
                    case MTEnum.CalMeasurementType.ThruUnknownSingleCoax:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("X21", S21r);
                            DataIn("X12", S12r);
                            writeStandard("X21", S21r);
                            writeStandard("X12", S12r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            // For mask 5, S31r is stored as X31 and S13r as X13, through DataIn
                            // only.
                            DataIn("X31", S31r);
                            DataIn("X13", S13r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("X41", S41r);
                            DataIn("X14", S14r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("X32", S32r);
                            DataIn("X23", S23r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("X42", S42r);
                            DataIn("X24", S24r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                            DataIn("X43", S43r);
                            DataIn("X34", S34r);
                        }
                        break;
                    // Reference standards use L{port}S{n} keys, with n from 1 to 6 across RefOpen,
                    // RefShort, RefOpenRecip, RefShortRecip, RefOpenOrtho and RefShortOrtho. In
                    // each of these cases ports 1 and 2 go to both DataIn and writeStandard, while
                    // ports 3 and 4 go to DataIn only.
                    case MTEnum.CalMeasurementType.RefOpen:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S1", S11r);
                            writeStandard("L1S1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S1", S22r);
                            writeStandard("L2S1", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            // Port 3 and, below, port 4 pass only through DataIn.
                            DataIn("L3S1", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S1", S44r);
                        }
                        break;
                    // RefShort uses n = 2, e.g. L2S2 for port 2.
                    case MTEnum.CalMeasurementType.RefShort:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S2", S11r);
                            writeStandard("L1S2", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S2", S22r);
                            writeStandard("L2S2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3S2", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S2", S44r);
                        }
                        break;
                    // RefOpenRecip uses n = 3.
                    case MTEnum.CalMeasurementType.RefOpenRecip:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S3", S11r);
                            writeStandard("L1S3", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S3", S22r);
                            writeStandard("L2S3", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3S3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S3", S44r);
                        }
                        break;
                    // RefShortRecip uses n = 4.
                    case MTEnum.CalMeasurementType.RefShortRecip:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S4", S11r);
                            writeStandard("L1S4", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S4", S22r);
                            writeStandard("L2S4", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3S4", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S4", S44r);
                        }
                        break;
                    // RefOpenOrtho uses n = 5.
                    case MTEnum.CalMeasurementType.RefOpenOrtho:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S5", S11r);
                            writeStandard("L1S5", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S5", S22r);
                            writeStandard("L2S5", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3S5", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S5", S44r);
                        }
                        break;
                    // RefShortOrtho uses n = 6. Port 4 stores L4S6 through DataIn only.
                    case MTEnum.CalMeasurementType.RefShortOrtho:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1S6", S11r);
                            writeStandard("L1S6", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2S6", S22r);
                            writeStandard("L2S6", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3S6", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4S6", S44r);
                        }
                        break;
                    // Calls addThru but no addPortMethod, and does not change calMethod. Apart
                    // from that it uses the same keys and buffer moves as ThruSimpleSingleCoax. In
                    // the port 1/2 branch, A1B1 and A2B2 go to DataIn only.
                    case MTEnum.CalMeasurementType.ThruSimpleAskRecip:
                        addThru(mask);
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("T11", S11r);
                            DataIn("T12", S12r);
                            DataIn("T21", S21r);
                            DataIn("T22", S22r);
                            writeStandard("T11", S11r);
                            writeStandard("T12", S12r);
                            writeStandard("T21", S21r);
                            writeStandard("T22", S22r);
                            // update recip ortho and fast cal data
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("A1B1", S11r);
                            DataIn("A2B2", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("T1311", S11r);
                            DataIn("T13", S13r);
                            DataIn("T31", S31r);
                            DataIn("T1333", S33r);
                            writeStandard("T1311", S11r);
                            writeStandard("T13", S13r);
                            writeStandard("T31", S31r);
                            writeStandard("T1333", S33r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T13A1B1", S11r);
                            DataIn("T13A3B3", S33r);
                            writeStandard("T13A1B1", S11r);
                            writeStandard("T13A3B3", S33r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R1311", S11r);
                            DataIn("R13", S13r);
                            DataIn("R31", S31r);
                            DataIn("R1333", S33r);
                            writeStandard("R1311", S11r);
                            writeStandard("R13", S13r);
                            writeStandard("R31", S31r);
                            writeStandard("R1333", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("T1411", S11r);
                            DataIn("T14", S14r);
                            DataIn("T41", S41r);
                            DataIn("T1444", S44r);
                            writeStandard("T1411", S11r);
                            writeStandard("T14", S14r);
                            writeStandard("T41", S41r);
                            writeStandard("T1444", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T14A1B1", S11r);
                            DataIn("T14A4B4", S44r);
                            writeStandard("T14A1B1", S11r);
                            writeStandard("T14A4B4", S44r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R1411", S11r);
                            DataIn("R14", S14r);
                            DataIn("R41", S41r);
                            DataIn("R1444", S44r);
                            writeStandard("R1411", S11r);
                            writeStandard("R14", S14r);
                            writeStandard("R41", S41r);
                            writeStandard("R1444", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("T2322", S22r);
                            DataIn("T23", S23r);
                            DataIn("T32", S32r);
                            DataIn("T2333", S33r);
                            writeStandard("T2322", S22r);
                            writeStandard("T23", S23r);
                            writeStandard("T32", S32r);
                            writeStandard("T2333", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T23A2B2", S22r);
                            DataIn("T23A3B3", S33r);
                            writeStandard("T23A2B2", S22r);
                            writeStandard("T23A3B3", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R2322", S22r);
                            DataIn("R23", S23r);
                            DataIn("R32", S32r);
                            DataIn("R2333", S33r);
                            writeStandard("R2322", S22r);
                            writeStandard("R23", S23r);
                            writeStandard("R32", S32r);
                            writeStandard("R2333", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("T2422", S22r);
                            DataIn("T24", S24r);
                            DataIn("T42", S42r);
                            DataIn("T2444", S44r);
                            writeStandard("T2422", S22r);
                            writeStandard("T24", S24r);
                            writeStandard("T42", S42r);
                            writeStandard("T2444", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("T24A2B2", S22r);
                            DataIn("T24A4B4", S44r);
                            writeStandard("T24A2B2", S22r);
                            writeStandard("T24A4B4", S44r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("R2422", S22r);
                            DataIn("R24", S24r);
                            DataIn("R42", S42r);
                            DataIn("R2444", S44r);
                            writeStandard("R2422", S22r);
                            writeStandard("R24", S24r);
                            writeStandard("R42", S42r);
                            writeStandard("R2444", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                        }
                        // Ports 3 and 4 reach the empty branch, so for that pair only addThru has
                        // run and nothing is stored.
                        break;
                    // Registers THRU2 for the mask and stores under L keys. For pairs other than
                    // 1/2, the O-table data is passed again under the very same L keys as the thru
                    // data (L1311, L13, L31 and L1333 twice for ports 1 and 3). How DataIn and
                    // writeStandard treat a repeated key decides which set remains.
                    case MTEnum.CalMeasurementType.ThruSimpleAsk:
                        addPortMethod(mask, MTEnum.CalMethod.THRU2);
                        // mask should =3
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("L11", S11r);
                            DataIn("L12", S12r);
                            DataIn("L21", S21r);
                            DataIn("L22", S22r);
                            writeStandard("L11", S11r);
                            writeStandard("L12", S12r);
                            writeStandard("L21", S21r);
                            writeStandard("L22", S22r);
                            // update recip ortho and fast cal data as well
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            // LA1B1 and LA2B2 go to DataIn only, using the same crossed RecipOrtho
                            // S22/S11 mapping as the other thru cases.
                            DataIn("LA1B1", S11r);
                            DataIn("LA2B2", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("L1311", S11r);
                            DataIn("L13", S13r);
                            DataIn("L31", S31r);
                            DataIn("L1333", S33r);
                            writeStandard("L1311", S11r);
                            writeStandard("L13", S13r);
                            writeStandard("L31", S31r);
                            writeStandard("L1333", S33r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("L13A1B1", S11r);
                            DataIn("L13A3B3", S33r);
                            writeStandard("L13A1B1", S11r);
                            writeStandard("L13A3B3", S33r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // A second pass with the four keys used at the top of this branch, now
                            // carrying the O11, O12, O21 and O22 RecipOrtho buffers.
                            DataIn("L1311", S11r);
                            DataIn("L13", S13r);
                            DataIn("L31", S31r);
                            DataIn("L1333", S33r);
                            writeStandard("L1311", S11r);
                            writeStandard("L13", S13r);
                            writeStandard("L31", S31r);
                            writeStandard("L1333", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("L1411", S11r);
                            DataIn("L14", S14r);
                            DataIn("L41", S41r);
                            DataIn("L1444", S44r);
                            writeStandard("L1411", S11r);
                            writeStandard("L14", S14r);
                            writeStandard("L41", S41r);
                            writeStandard("L1444", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("L14A1B1", S11r);
                            DataIn("L14A4B4", S44r);
                            writeStandard("L14A1B1", S11r);
                            writeStandard("L14A4B4", S44r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The keys repeat L1411, L14, L41 and L1444, now with the O-table
                            // buffers.
                            DataIn("L1411", S11r);
                            DataIn("L14", S14r);
                            DataIn("L41", S41r);
                            DataIn("L1444", S44r);
                            writeStandard("L1411", S11r);
                            writeStandard("L14", S14r);
                            writeStandard("L41", S41r);
                            writeStandard("L1444", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("L2322", S22r);
                            DataIn("L23", S23r);
                            DataIn("L32", S32r);
                            DataIn("L2333", S33r);
                            writeStandard("L2322", S22r);
                            writeStandard("L23", S23r);
                            writeStandard("L32", S32r);
                            writeStandard("L2333", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("L23A2B2", S22r);
                            DataIn("L23A3B3", S33r);
                            writeStandard("L23A2B2", S22r);
                            writeStandard("L23A3B3", S33r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The port 2/3 thru keys are repeated here with the O-table buffers.
                            DataIn("L2322", S22r);
                            DataIn("L23", S23r);
                            DataIn("L32", S32r);
                            DataIn("L2333", S33r);
                            writeStandard("L2322", S22r);
                            writeStandard("L23", S23r);
                            writeStandard("L32", S32r);
                            writeStandard("L2333", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("L2422", S22r);
                            DataIn("L24", S24r);
                            DataIn("L42", S42r);
                            DataIn("L2444", S44r);
                            writeStandard("L2422", S22r);
                            writeStandard("L24", S24r);
                            writeStandard("L42", S42r);
                            writeStandard("L2444", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("L24A2B2", S22r);
                            DataIn("L24A4B4", S44r);
                            writeStandard("L24A2B2", S22r);
                            writeStandard("L24A4B4", S44r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // Same repetition for ports 2 and 4: L2422, L24, L42 and L2444 are
                            // stored a second time.
                            DataIn("L2422", S22r);
                            DataIn("L24", S24r);
                            DataIn("L42", S42r);
                            DataIn("L2444", S44r);
                            writeStandard("L2422", S22r);
                            writeStandard("L24", S24r);
                            writeStandard("L42", S42r);
                            writeStandard("L2444", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                        }
                        // Ports 3 and 4 reach the empty branch, where only addPortMethod(THRU2)
                        // has run.
                        break;
                    // No addThru, addPortMethod or flag change. Thru data uses LL keys and the
                    // O-table data uses separate RR keys, so here the two sets do not share keys.
                    // The LL11 to LL22 keys differ from the LL1 to LL4 keys of LoadSingleCoax.
                    case MTEnum.CalMeasurementType.ThruSimpleKeithley:
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("LL11", S11r);
                            DataIn("LL12", S12r);
                            DataIn("LL21", S21r);
                            DataIn("LL22", S22r);
                            writeStandard("LL11", S11r);
                            writeStandard("LL12", S12r);
                            writeStandard("LL21", S21r);
                            writeStandard("LL22", S22r);
                            // update recip ortho and fast cal data as well
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLA1B1", S11r);
                            DataIn("LLA2B2", S22r);
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("LL1311", S11r);
                            DataIn("LL13", S13r);
                            DataIn("LL31", S31r);
                            DataIn("LL1333", S33r);
                            writeStandard("LL1311", S11r);
                            writeStandard("LL13", S13r);
                            writeStandard("LL31", S31r);
                            writeStandard("LL1333", S33r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LL13A1B1", S11r);
                            DataIn("LL13A3B3", S33r);
                            writeStandard("LL13A1B1", S11r);
                            writeStandard("LL13A3B3", S33r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // RR keys keep the O-table data apart from the LL thru data stored at
                            // the top of this branch.
                            DataIn("RR1311", S11r);
                            DataIn("RR13", S13r);
                            DataIn("RR31", S31r);
                            DataIn("RR1333", S33r);
                            writeStandard("RR1311", S11r);
                            writeStandard("RR13", S13r);
                            writeStandard("RR31", S31r);
                            writeStandard("RR1333", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("LL1411", S11r);
                            DataIn("LL14", S14r);
                            DataIn("LL41", S41r);
                            DataIn("LL1444", S44r);
                            writeStandard("LL1411", S11r);
                            writeStandard("LL14", S14r);
                            writeStandard("LL41", S41r);
                            writeStandard("LL1444", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LL14A1B1", S11r);
                            DataIn("LL14A4B4", S44r);
                            writeStandard("LL14A1B1", S11r);
                            writeStandard("LL14A4B4", S44r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("RR1411", S11r);
                            DataIn("RR14", S14r);
                            DataIn("RR41", S41r);
                            DataIn("RR1444", S44r);
                            writeStandard("RR1411", S11r);
                            writeStandard("RR14", S14r);
                            writeStandard("RR41", S41r);
                            writeStandard("RR1444", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("LL2322", S22r);
                            DataIn("LL23", S23r);
                            DataIn("LL32", S32r);
                            DataIn("LL2333", S33r);
                            writeStandard("LL2322", S22r);
                            writeStandard("LL23", S23r);
                            writeStandard("LL32", S32r);
                            writeStandard("LL2333", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LL23A2B2", S22r);
                            DataIn("LL23A3B3", S33r);
                            writeStandard("LL23A2B2", S22r);
                            writeStandard("LL23A3B3", S33r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            DataIn("RR2322", S22r);
                            DataIn("RR23", S23r);
                            DataIn("RR32", S32r);
                            DataIn("RR2333", S33r);
                            writeStandard("RR2322", S22r);
                            writeStandard("RR23", S23r);
                            writeStandard("RR32", S32r);
                            writeStandard("RR2333", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("LL2422", S22r);
                            DataIn("LL24", S24r);
                            DataIn("LL42", S42r);
                            DataIn("LL2444", S44r);
                            writeStandard("LL2422", S22r);
                            writeStandard("LL24", S24r);
                            writeStandard("LL42", S42r);
                            writeStandard("LL2444", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LL24A2B2", S22r);
                            DataIn("LL24A4B4", S44r);
                            writeStandard("LL24A2B2", S22r);
                            writeStandard("LL24A4B4", S44r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // For ports 2 and 4, the O-table set is stored as RR2422, RR24, RR42
                            // and RR2444.
                            DataIn("RR2422", S22r);
                            DataIn("RR24", S24r);
                            DataIn("RR42", S42r);
                            DataIn("RR2444", S44r);
                            writeStandard("RR2422", S22r);
                            writeStandard("RR24", S24r);
                            writeStandard("RR42", S42r);
                            writeStandard("RR2444", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                        }
                        break;
                    // Calls addPortMethod2 with the mask cast to CalPortBit and stores under LLL
                    // keys. As in ThruSimpleAsk, the O-table data repeats the same keys. Only the
                    // port 1/2 branch sets calMethod2 to THRU2; the other pairs leave it
                    // unchanged.
                    case MTEnum.CalMeasurementType.ThruSimpleTwoStep:
                        addPortMethod2((MTEnum.CalPortBit)mask, MTEnum.CalMethod.THRU2);// this adds to the CalPortBit (rather than calMethod) in this case
                        if (calPort.AllOn((ushort)3)) {
                            DataIn("LLL11", S11r);
                            DataIn("LLL12", S12r);
                            DataIn("LLL21", S21r);
                            DataIn("LLL22", S22r);
                            writeStandard("LLL11", S11r);
                            writeStandard("LLL12", S12r);
                            writeStandard("LLL21", S21r);
                            writeStandard("LLL22", S22r);
                            // update recip ortho and fast cal data as well
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLLA1B1", S11r);
                            DataIn("LLLA2B2", S22r);
                            // Reached only for ports 1 and 2, after their data is stored.
                            calMethod2 = MTEnum.CalMethod.THRU2;
                        }
                        else if (calPort.AllOn((ushort)5)) {
                            DataIn("LLL1311", S11r);
                            DataIn("LLL13", S13r);
                            DataIn("LLL31", S31r);
                            DataIn("LLL1333", S33r);
                            writeStandard("LLL1311", S11r);
                            writeStandard("LLL13", S13r);
                            writeStandard("LLL31", S31r);
                            writeStandard("LLL1333", S33r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLL13A1B1", S11r);
                            DataIn("LLL13A3B3", S33r);
                            writeStandard("LLL13A1B1", S11r);
                            writeStandard("LLL13A3B3", S33r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The four LLL13 keys again, now with the O11, O12, O21 and O22
                            // buffers.
                            DataIn("LLL1311", S11r);
                            DataIn("LLL13", S13r);
                            DataIn("LLL31", S31r);
                            DataIn("LLL1333", S33r);
                            writeStandard("LLL1311", S11r);
                            writeStandard("LLL13", S13r);
                            writeStandard("LLL31", S31r);
                            writeStandard("LLL1333", S33r);
                        }
                        else if (calPort.AllOn((ushort)9)) {
                            DataIn("LLL1411", S11r);
                            DataIn("LLL14", S14r);
                            DataIn("LLL41", S41r);
                            DataIn("LLL1444", S44r);
                            writeStandard("LLL1411", S11r);
                            writeStandard("LLL14", S14r);
                            writeStandard("LLL41", S41r);
                            writeStandard("LLL1444", S44r);
                            // SAME AS ABOVE
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLL14A1B1", S11r);
                            DataIn("LLL14A4B4", S44r);
                            writeStandard("LLL14A1B1", S11r);
                            writeStandard("LLL14A4B4", S44r);
                            // same as above
                            S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The port 1/4 keys repeat with the O-table buffers.
                            DataIn("LLL1411", S11r);
                            DataIn("LLL14", S14r);
                            DataIn("LLL41", S41r);
                            DataIn("LLL1444", S44r);
                            writeStandard("LLL1411", S11r);
                            writeStandard("LLL14", S14r);
                            writeStandard("LLL41", S41r);
                            writeStandard("LLL1444", S44r);
                        }
                        else if (calPort.AllOn((ushort)6)) {
                            DataIn("LLL2322", S22r);
                            DataIn("LLL23", S23r);
                            DataIn("LLL32", S32r);
                            DataIn("LLL2333", S33r);
                            writeStandard("LLL2322", S22r);
                            writeStandard("LLL23", S23r);
                            writeStandard("LLL32", S32r);
                            writeStandard("LLL2333", S33r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLL23A2B2", S22r);
                            DataIn("LLL23A3B3", S33r);
                            writeStandard("LLL23A2B2", S22r);
                            writeStandard("LLL23A3B3", S33r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The port 2/3 keys repeat with the O-table buffers.
                            DataIn("LLL2322", S22r);
                            DataIn("LLL23", S23r);
                            DataIn("LLL32", S32r);
                            DataIn("LLL2333", S33r);
                            writeStandard("LLL2322", S22r);
                            writeStandard("LLL23", S23r);
                            writeStandard("LLL32", S32r);
                            writeStandard("LLL2333", S33r);
                        }
                        else if (calPort.AllOn((ushort)10)) {
                            DataIn("LLL2422", S22r);
                            DataIn("LLL24", S24r);
                            DataIn("LLL42", S42r);
                            DataIn("LLL2444", S44r);
                            writeStandard("LLL2422", S22r);
                            writeStandard("LLL24", S24r);
                            writeStandard("LLL42", S42r);
                            writeStandard("LLL2444", S44r);
                            // SAME AS ABOVE
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S22].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.S11].DataBuffer;
                            DataIn("LLL24A2B2", S22r);
                            DataIn("LLL24A4B4", S44r);
                            writeStandard("LLL24A2B2", S22r);
                            writeStandard("LLL24A4B4", S44r);
                            // same as above
                            S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O11].DataBuffer;
                            S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O12].DataBuffer;
                            S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O21].DataBuffer;
                            S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.O22].DataBuffer;
                            // The port 2/4 keys repeat with the O-table buffers; ports 3 and 4
                            // fall into the empty branch below and store nothing.
                            DataIn("LLL2422", S22r);
                            DataIn("LLL24", S24r);
                            DataIn("LLL42", S42r);
                            DataIn("LLL2444", S44r);
                            writeStandard("LLL2422", S22r);
                            writeStandard("LLL24", S24r);
                            writeStandard("LLL42", S42r);
                            writeStandard("LLL2444", S44r);
                        }
                        else if (calPort.AllOn((ushort)12)) {
                        }
                        break;
                    // Stores L1 to L4, the same keys as the Load case, and calls writeStandard for
                    // all four ports.
                    case MTEnum.CalMeasurementType.RefOpenTwoStep:
                        if (calPort.AllOn((ushort)1)) {
                            DataIn("L1", S11r);
                            writeStandard("L1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("L2", S22r);
                            writeStandard("L2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("L3", S33r);
                            writeStandard("L3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("L4", S44r);
                            writeStandard("L4", S44r);
                        }
                        break;
                    case MTEnum.CalMeasurementType.RefShortTwoStep:
                        // calMethod2 becomes SHORT2 before the port test, so it changes even when
                        // calPort matches no single port.
                        calMethod2 = MTEnum.CalMethod.SHORT2;
                        if (calPort.AllOn((ushort)1)) {
                            // LL1 to LL4 are also the LoadSingleCoax keys.
                            DataIn("LL1", S11r);
                            writeStandard("LL1", S11r);
                        }
                        else if (calPort.AllOn((ushort)2)) {
                            DataIn("LL2", S22r);
                            writeStandard("LL2", S22r);
                        }
                        else if (calPort.AllOn((ushort)4)) {
                            DataIn("LL3", S33r);
                            writeStandard("LL3", S33r);
                        }
                        else if (calPort.AllOn((ushort)8)) {
                            DataIn("LL4", S44r);
                            writeStandard("LL4", S44r);
                        }
                        break;
                }

                // non-stepwise cals need these now...
                if (ErrorModel == MTEnum.CalType.XThruLineLine || ErrorModel == MTEnum.CalType.XThruLineThru || ErrorModel == MTEnum.CalType.XThruLowLoss) {
                    // For these three error models this step runs after every call, for any
                    // standard, even when the switch stored nothing. Because it runs after the
                    // switch, any member reassignment above has already happened when it is
                    // called.
                    PerformReflResponseCal(myStandard, mask);
                }

            }
            catch {
                // Every exception from the setup, interpolation, stores or response step is
                // replaced by this single CalException with a fixed message. The original
                // exception is not attached, so its type and message are lost. Anything stored
                // before the failure is not undone.
                throw new CalException("BaseCal.CalDataIn: Problem passing in data from channelAccessPoint");
            }
        }
    }
}
