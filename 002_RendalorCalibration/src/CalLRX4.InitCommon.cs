/*
 * Lays out the 188 calibration standards of a four-port setup and files their data under names.
 * initCommon gives each standard a fixed slot number and sets NStandards to match. It then calls
 * setupData and Rotate_init, allocates the ADET and ADET1 matrices, and fills the per-pair tables
 * for the six port pairs, each keyed by a port-bit value. initCommon2 then takes NStandards * npts
 * points from m_AllData into m_RawCalStand, calls setupStandardsModels, and files each standard's
 * sData row in m_HashTable under the standard's field name. Both methods share the index fields,
 * NStandards and sData, so initCommon must run first.
 */
namespace Rendalor.Calibration
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    using CenterSpace.NMath.Core;
    using System;
    using CalPortBit = AC_MiddleTierPublic.MTEnum.CalPortBit;
    using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
    using LRXRefPlaneLocation = AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation;

    internal partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Assigns every standard a fixed slot in 0..187 and sets the per-port-pair settings. Each
        /// slot must be unique, because a standard's slot picks its row in sData and its share of
        /// the raw data in initCommon2.
        /// </summary>
        protected override void initCommon(int npts)
        {
            // 0xbc is 188, the count of slots numbered below: 56 fixed (0..55), then 32 L, 4
            // LL1..LL4, 32 LL, 32 LLL, 16 R and 16 RR, which ends at 187. Adding or removing a
            // standard means changing this count to match.
            this.NStandards = 0xbc;
            // The first twelve slots are the single-port standards: L1..L4 take 0..3, O1..O4 take
            // 4..7 and S1..S4 take 8..11. From slot 12 onward, the T standards come in one block
            // per port pair, in the pair order 12, 13, 14, 23, 24, 34.
            L1 = 0;
            L2 = 1;
            L3 = 2;
            L4 = 3;
            O1 = 4;
            O2 = 5;
            O3 = 6;
            O4 = 7;
            S1 = 8;
            S2 = 9;
            S3 = 10;
            S4 = 11;
            T11 = 12;
            T12 = 13;
            T21 = 14;
            T22 = 15;
            // The values switch between decimal and hex but still count up by one. 0x10 is 16 and
            // follows T22 = 15, and 0x11 is 17.
            X21 = 0x10;
            X12 = 0x11;
            // Pair 13 has eight slots, 0x12..0x19 (18..25). Its last two, T13A1B1 and T13A3B3, are
            // A/B variants that pairs 12 and 34 do not have. Pairs 14, 23 and 24 follow with the
            // same eight-slot pattern.
            T1311 = 0x12;
            T13 = 0x13;
            T31 = 20;
            T1333 = 0x15;
            X31 = 0x16;
            X13 = 0x17;
            T13A1B1 = 0x18;
            T13A3B3 = 0x19;
            T1411 = 0x1a;
            T14 = 0x1b;
            T41 = 0x1c;
            T1444 = 0x1d;
            X41 = 30;
            X14 = 0x1f;
            T14A1B1 = 0x20;
            T14A4B4 = 0x21;
            T2322 = 0x22;
            T23 = 0x23;
            T32 = 0x24;
            T2333 = 0x25;
            X32 = 0x26;
            X23 = 0x27;
            T23A2B2 = 40;
            T23A3B3 = 0x29;
            T2422 = 0x2a;
            T24 = 0x2b;
            T42 = 0x2c;
            T2444 = 0x2d;
            X42 = 0x2e;
            X24 = 0x2f;
            T24A2B2 = 0x30;
            T24A4B4 = 0x31;
            // Pair 34 is like pair 12: six slots with no A/B variants, 50..55. The last of these,
            // X34 = 55, is the highest fixed slot.
            T3433 = 50;
            T34 = 0x33;
            T43 = 0x34;
            T3444 = 0x35;
            X43 = 0x36;
            X34 = 0x37;
            // Sequential numbering starts right after the last fixed slot, X34 = 0x37 (55).
            // Changing the order of the lines below renumbers every standard that follows.
            int num = 0x38;
            // The L block follows the same pair order as the T block but has no X entries. For
            // example, L11 = 56, L1311 = 60 and L13A1B1 = 64.
            L11 = num++;
            L12 = num++;
            L21 = num++;
            L22 = num++;
            // Pairs 13, 14, 23 and 24 each take six L slots here, including their A/B variants,
            // while pairs 12 and 34 take four each.
            L1311 = num++;
            L13 = num++;
            L31 = num++;
            L1333 = num++;
            L13A1B1 = num++;
            L13A3B3 = num++;
            L1411 = num++;
            L14 = num++;
            L41 = num++;
            L1444 = num++;
            L14A1B1 = num++;
            L14A4B4 = num++;
            L2322 = num++;
            L23 = num++;
            L32 = num++;
            L2333 = num++;
            L23A2B2 = num++;
            L23A3B3 = num++;
            L2422 = num++;
            L24 = num++;
            L42 = num++;
            L2444 = num++;
            L24A2B2 = num++;
            L24A4B4 = num++;
            // The pair 34 group closes the L block, so L3444 = 87.
            L3433 = num++;
            L34 = num++;
            L43 = num++;
            L3444 = num++;
            // At this point num is 88, so LL1..LL4 take 88..91. LL11 starts at 92, LLL11 at 124,
            // R1311 at 156 and RR1311 at 172.
            LL1 = num++;
            LL2 = num++;
            LL3 = num++;
            LL4 = num++;
            // LL11..LL3444 repeat the L order exactly, each 36 slots higher than its L
            // counterpart. For example, L1311 = 60 gives LL1311 = 96, and L3444 = 87 gives LL3444
            // = 123.
            LL11 = num++;
            LL12 = num++;
            LL21 = num++;
            LL22 = num++;
            LL1311 = num++;
            LL13 = num++;
            LL31 = num++;
            LL1333 = num++;
            LL13A1B1 = num++;
            LL13A3B3 = num++;
            LL1411 = num++;
            LL14 = num++;
            LL41 = num++;
            LL1444 = num++;
            LL14A1B1 = num++;
            LL14A4B4 = num++;
            LL2322 = num++;
            LL23 = num++;
            LL32 = num++;
            LL2333 = num++;
            LL23A2B2 = num++;
            LL23A3B3 = num++;
            LL2422 = num++;
            LL24 = num++;
            LL42 = num++;
            LL2444 = num++;
            LL24A2B2 = num++;
            LL24A4B4 = num++;
            LL3433 = num++;
            LL34 = num++;
            LL43 = num++;
            LL3444 = num++;
            // LLL repeats the same order, 32 above LL. For example, LL1311 = 96 gives LLL1311 =
            // 128, and the block ends with LLL3444 = 155.
            LLL11 = num++;
            LLL12 = num++;
            LLL21 = num++;
            LLL22 = num++;
            LLL1311 = num++;
            LLL13 = num++;
            LLL31 = num++;
            LLL1333 = num++;
            LLL13A1B1 = num++;
            LLL13A3B3 = num++;
            LLL1411 = num++;
            LLL14 = num++;
            LLL41 = num++;
            LLL1444 = num++;
            LLL14A1B1 = num++;
            LLL14A4B4 = num++;
            LLL2322 = num++;
            LLL23 = num++;
            LLL32 = num++;
            LLL2333 = num++;
            LLL23A2B2 = num++;
            LLL23A3B3 = num++;
            LLL2422 = num++;
            LLL24 = num++;
            LLL42 = num++;
            LLL2444 = num++;
            LLL24A2B2 = num++;
            LLL24A4B4 = num++;
            LLL3433 = num++;
            LLL34 = num++;
            LLL43 = num++;
            LLL3444 = num++;
            // The R block covers only pairs 13, 14, 23 and 24, with four slots each, so
            // R1311..R2444 take 156..171. Pairs 12 and 34 have no R standards.
            R1311 = num++;
            R13 = num++;
            R31 = num++;
            R1333 = num++;
            R1411 = num++;
            R14 = num++;
            R41 = num++;
            R1444 = num++;
            R2322 = num++;
            R23 = num++;
            R32 = num++;
            R2333 = num++;
            R2422 = num++;
            R24 = num++;
            R42 = num++;
            R2444 = num++;
            // RR repeats the R order 16 slots higher. For example, RR2422 = 184 and RR2444 = 187.
            RR1311 = num++;
            RR13 = num++;
            RR31 = num++;
            RR1333 = num++;
            RR1411 = num++;
            RR14 = num++;
            RR41 = num++;
            RR1444 = num++;
            RR2322 = num++;
            RR23 = num++;
            RR32 = num++;
            RR2333 = num++;
            RR2422 = num++;
            RR24 = num++;
            RR42 = num++;
            // RR2444 takes 187, the last slot, so num ends at 188, which equals NStandards.
            RR2444 = num++;
            // This runs only after every index and NStandards are assigned, so setupData and
            // Rotate_init work with the final numbering.
            base.setupData();
            this.Rotate_init();
            // Each call replaces both matrices with new ones: 4 by 4 for ADET and 3 by 3 for
            // ADET1.
            this.ADET = new FloatComplexMatrix(4, 4);
            this.ADET1 = new FloatComplexMatrix(3, 3);
            // Each collection is cleared before its six Add calls. A dictionary Add throws on a
            // key that is already present, so this lets the setup run again without throwing.
            this.myThruPorts.Clear();
            this.myThruLength.Clear();
            this.myBandSplit.Clear();
            // The port-bit values 3, 5, 9, 6, 10 and 12 each set two of the four low bits, so
            // together they cover all six port pairs of a four-port setup. Every per-pair table
            // below uses the same six keys.
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 3, 0.0);
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 5, 0.0);
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 9, 0.0);
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 6, 0.0);
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 10, 0.0);
            this.myThruLength.Add((CalPortBitField) (CalPortBit) 12, 0.0);
            // myBandSplit takes the CalPortBit value directly as its key, while myThruLength casts
            // it to CalPortBitField. Each pair's band split starts at 0.0.
            this.myBandSplit.Add((CalPortBit) 3, 0.0);
            this.myBandSplit.Add((CalPortBit) 5, 0.0);
            this.myBandSplit.Add((CalPortBit) 9, 0.0);
            this.myBandSplit.Add((CalPortBit) 6, 0.0);
            this.myBandSplit.Add((CalPortBit) 10, 0.0);
            this.myBandSplit.Add((CalPortBit) 12, 0.0);
            // These four collections are emptied just before the addPortMethod and addPortMethod2
            // calls, so a second run starts from empty here as well.
            this.myCalPorts.Clear();
            this.myCalTypes.Clear();
            this.myCalMethods.Clear();
            this.myCalMethods2.Clear();
            // Every port pair gets the second_tier method in both method lists.
            this.addPortMethod((CalPortBitField) (CalPortBit) 3, CalMethod.second_tier);
            this.addPortMethod((CalPortBitField) (CalPortBit) 5, CalMethod.second_tier);
            this.addPortMethod((CalPortBitField) (CalPortBit) 9, CalMethod.second_tier);
            this.addPortMethod((CalPortBitField) (CalPortBit) 6, CalMethod.second_tier);
            this.addPortMethod((CalPortBitField) (CalPortBit) 10, CalMethod.second_tier);
            this.addPortMethod((CalPortBitField) (CalPortBit) 12, CalMethod.second_tier);
            // addPortMethod2 takes the plain CalPortBit, while addPortMethod above takes the
            // CalPortBitField cast of the same six values.
            this.addPortMethod2((CalPortBit) 3, CalMethod.second_tier);
            this.addPortMethod2((CalPortBit) 5, CalMethod.second_tier);
            this.addPortMethod2((CalPortBit) 9, CalMethod.second_tier);
            this.addPortMethod2((CalPortBit) 6, CalMethod.second_tier);
            this.addPortMethod2((CalPortBit) 10, CalMethod.second_tier);
            this.addPortMethod2((CalPortBit) 12, CalMethod.second_tier);
            this.myShort.Clear();
            this.myShort2.Clear();
            this.myRefPlane.Clear();
            this.myTrueThru.Clear();
            // myShort and myShort2 are both set to true for all six pairs.
            this.myShort.Add((CalPortBit) 3, true);
            this.myShort.Add((CalPortBit) 5, true);
            this.myShort.Add((CalPortBit) 9, true);
            this.myShort.Add((CalPortBit) 6, true);
            this.myShort.Add((CalPortBit) 10, true);
            this.myShort.Add((CalPortBit) 12, true);
            this.myShort2.Add((CalPortBit) 3, true);
            this.myShort2.Add((CalPortBit) 5, true);
            this.myShort2.Add((CalPortBit) 9, true);
            this.myShort2.Add((CalPortBit) 6, true);
            this.myShort2.Add((CalPortBit) 10, true);
            this.myShort2.Add((CalPortBit) 12, true);
            // Every pair's reference plane is set at the port, and every pair's true-thru flag is
            // false.
            this.myRefPlane.Add((CalPortBit) 3, LRXRefPlaneLocation.PORT);
            this.myRefPlane.Add((CalPortBit) 5, LRXRefPlaneLocation.PORT);
            this.myRefPlane.Add((CalPortBit) 9, LRXRefPlaneLocation.PORT);
            this.myRefPlane.Add((CalPortBit) 6, LRXRefPlaneLocation.PORT);
            this.myRefPlane.Add((CalPortBit) 10, LRXRefPlaneLocation.PORT);
            this.myRefPlane.Add((CalPortBit) 12, LRXRefPlaneLocation.PORT);
            this.myTrueThru.Add((CalPortBit) 3, false);
            this.myTrueThru.Add((CalPortBit) 5, false);
            this.myTrueThru.Add((CalPortBit) 9, false);
            this.myTrueThru.Add((CalPortBit) 6, false);
            this.myTrueThru.Add((CalPortBit) 10, false);
            this.myTrueThru.Add((CalPortBit) 12, false);
        }

        /// <summary>
        /// Takes the block of raw data that holds all standards and files each standard's data
        /// under its name. This must run after initCommon, which sets NStandards and the index
        /// fields.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            // NMath Range includes both ends, so this covers NStandards * npts points. For
            // example, with npts = 201 that is indices 0..37787, which is 37788 = 188 * 201
            // points.
            this.m_RawCalStand = this.m_AllData[new Range(0, (this.NStandards * npts) - 1)];
            // Set up before filing, so that the sData rows read below are in place.
            this.setupStandardsModels();
            // Each key is the field name of the standard, and its value is that standard's sData
            // row. Hashtable.Add throws on a duplicate key, so m_HashTable must not already hold
            // any of these names.
            this.m_HashTable.Add("L1", this.sData[L1]);
            this.m_HashTable.Add("L2", this.sData[L2]);
            this.m_HashTable.Add("L3", this.sData[L3]);
            this.m_HashTable.Add("L4", this.sData[L4]);
            this.m_HashTable.Add("O1", this.sData[O1]);
            this.m_HashTable.Add("O2", this.sData[O2]);
            this.m_HashTable.Add("O3", this.sData[O3]);
            this.m_HashTable.Add("O4", this.sData[O4]);
            this.m_HashTable.Add("S1", this.sData[S1]);
            this.m_HashTable.Add("S2", this.sData[S2]);
            this.m_HashTable.Add("S3", this.sData[S3]);
            this.m_HashTable.Add("S4", this.sData[S4]);
            // The pair 12 group files only its six T and X entries, because initCommon gives this
            // pair no A/B or R slots.
            this.m_HashTable.Add("T11", this.sData[T11]);
            this.m_HashTable.Add("T12", this.sData[T12]);
            this.m_HashTable.Add("T21", this.sData[T21]);
            this.m_HashTable.Add("T22", this.sData[T22]);
            this.m_HashTable.Add("X21", this.sData[X21]);
            this.m_HashTable.Add("X12", this.sData[X12]);
            this.m_HashTable.Add("T1311", this.sData[T1311]);
            this.m_HashTable.Add("T13", this.sData[T13]);
            this.m_HashTable.Add("T31", this.sData[T31]);
            this.m_HashTable.Add("T1333", this.sData[T1333]);
            this.m_HashTable.Add("X31", this.sData[X31]);
            this.m_HashTable.Add("X13", this.sData[X13]);
            // The R and RR entries are filed next to the T and L groups of the same pair. The
            // order of insertion does not affect lookup by name.
            this.m_HashTable.Add("R1311", this.sData[R1311]);
            this.m_HashTable.Add("R13", this.sData[R13]);
            this.m_HashTable.Add("R31", this.sData[R31]);
            this.m_HashTable.Add("R1333", this.sData[R1333]);
            this.m_HashTable.Add("T1411", this.sData[T1411]);
            this.m_HashTable.Add("T14", this.sData[T14]);
            this.m_HashTable.Add("T41", this.sData[T41]);
            this.m_HashTable.Add("T1444", this.sData[T1444]);
            this.m_HashTable.Add("X41", this.sData[X41]);
            this.m_HashTable.Add("X14", this.sData[X14]);
            this.m_HashTable.Add("R1411", this.sData[R1411]);
            this.m_HashTable.Add("R14", this.sData[R14]);
            this.m_HashTable.Add("R41", this.sData[R41]);
            this.m_HashTable.Add("R1444", this.sData[R1444]);
            this.m_HashTable.Add("T2322", this.sData[T2322]);
            this.m_HashTable.Add("T23", this.sData[T23]);
            this.m_HashTable.Add("T32", this.sData[T32]);
            this.m_HashTable.Add("T2333", this.sData[T2333]);
            this.m_HashTable.Add("X32", this.sData[X32]);
            this.m_HashTable.Add("X23", this.sData[X23]);
            this.m_HashTable.Add("R2322", this.sData[R2322]);
            this.m_HashTable.Add("R23", this.sData[R23]);
            this.m_HashTable.Add("R32", this.sData[R32]);
            this.m_HashTable.Add("R2333", this.sData[R2333]);
            this.m_HashTable.Add("T2422", this.sData[T2422]);
            this.m_HashTable.Add("T24", this.sData[T24]);
            this.m_HashTable.Add("T42", this.sData[T42]);
            this.m_HashTable.Add("T2444", this.sData[T2444]);
            this.m_HashTable.Add("X42", this.sData[X42]);
            this.m_HashTable.Add("X24", this.sData[X24]);
            this.m_HashTable.Add("R2422", this.sData[R2422]);
            this.m_HashTable.Add("R24", this.sData[R24]);
            this.m_HashTable.Add("R42", this.sData[R42]);
            this.m_HashTable.Add("R2444", this.sData[R2444]);
            // Pair 34 has no R entries, to match the R block in initCommon, which stops at pair
            // 24.
            this.m_HashTable.Add("T3433", this.sData[T3433]);
            this.m_HashTable.Add("T34", this.sData[T34]);
            this.m_HashTable.Add("T43", this.sData[T43]);
            this.m_HashTable.Add("T3444", this.sData[T3444]);
            this.m_HashTable.Add("X43", this.sData[X43]);
            this.m_HashTable.Add("X34", this.sData[X34]);
            // The A/B thru variants for T, L, LL and LLL are grouped here, separate from their
            // base standards. Each name must still match its index field exactly.
            this.m_HashTable.Add("T13A1B1", this.sData[T13A1B1]);
            this.m_HashTable.Add("T24A2B2", this.sData[T24A2B2]);
            this.m_HashTable.Add("T13A3B3", this.sData[T13A3B3]);
            this.m_HashTable.Add("T24A4B4", this.sData[T24A4B4]);
            this.m_HashTable.Add("T14A1B1", this.sData[T14A1B1]);
            this.m_HashTable.Add("T23A2B2", this.sData[T23A2B2]);
            this.m_HashTable.Add("T23A3B3", this.sData[T23A3B3]);
            this.m_HashTable.Add("T14A4B4", this.sData[T14A4B4]);
            // The A/B names cover pairs 13, 14, 23 and 24 only, two per pair in each of the T, L,
            // LL and LLL families, which gives 32 keys in this block.
            this.m_HashTable.Add("L13A1B1", this.sData[L13A1B1]);
            this.m_HashTable.Add("L24A2B2", this.sData[L24A2B2]);
            this.m_HashTable.Add("L13A3B3", this.sData[L13A3B3]);
            this.m_HashTable.Add("L24A4B4", this.sData[L24A4B4]);
            this.m_HashTable.Add("L14A1B1", this.sData[L14A1B1]);
            this.m_HashTable.Add("L23A2B2", this.sData[L23A2B2]);
            this.m_HashTable.Add("L23A3B3", this.sData[L23A3B3]);
            this.m_HashTable.Add("L14A4B4", this.sData[L14A4B4]);
            this.m_HashTable.Add("LL13A1B1", this.sData[LL13A1B1]);
            this.m_HashTable.Add("LL24A2B2", this.sData[LL24A2B2]);
            this.m_HashTable.Add("LL13A3B3", this.sData[LL13A3B3]);
            this.m_HashTable.Add("LL24A4B4", this.sData[LL24A4B4]);
            this.m_HashTable.Add("LL14A1B1", this.sData[LL14A1B1]);
            this.m_HashTable.Add("LL23A2B2", this.sData[LL23A2B2]);
            this.m_HashTable.Add("LL23A3B3", this.sData[LL23A3B3]);
            this.m_HashTable.Add("LL14A4B4", this.sData[LL14A4B4]);
            this.m_HashTable.Add("LLL13A1B1", this.sData[LLL13A1B1]);
            this.m_HashTable.Add("LLL24A2B2", this.sData[LLL24A2B2]);
            this.m_HashTable.Add("LLL13A3B3", this.sData[LLL13A3B3]);
            this.m_HashTable.Add("LLL24A4B4", this.sData[LLL24A4B4]);
            this.m_HashTable.Add("LLL14A1B1", this.sData[LLL14A1B1]);
            this.m_HashTable.Add("LLL23A2B2", this.sData[LLL23A2B2]);
            this.m_HashTable.Add("LLL23A3B3", this.sData[LLL23A3B3]);
            this.m_HashTable.Add("LLL14A4B4", this.sData[LLL14A4B4]);
            // The base L entries appear per pair, and each is followed by the RR group of the same
            // pair. This mirrors how the T groups above are followed by R.
            this.m_HashTable.Add("L11", this.sData[L11]);
            this.m_HashTable.Add("L12", this.sData[L12]);
            this.m_HashTable.Add("L21", this.sData[L21]);
            this.m_HashTable.Add("L22", this.sData[L22]);
            this.m_HashTable.Add("L1311", this.sData[L1311]);
            this.m_HashTable.Add("L13", this.sData[L13]);
            this.m_HashTable.Add("L31", this.sData[L31]);
            this.m_HashTable.Add("L1333", this.sData[L1333]);
            this.m_HashTable.Add("RR1311", this.sData[RR1311]);
            this.m_HashTable.Add("RR13", this.sData[RR13]);
            this.m_HashTable.Add("RR31", this.sData[RR31]);
            this.m_HashTable.Add("RR1333", this.sData[RR1333]);
            this.m_HashTable.Add("L1411", this.sData[L1411]);
            this.m_HashTable.Add("L14", this.sData[L14]);
            this.m_HashTable.Add("L41", this.sData[L41]);
            this.m_HashTable.Add("L1444", this.sData[L1444]);
            this.m_HashTable.Add("RR1411", this.sData[RR1411]);
            this.m_HashTable.Add("RR14", this.sData[RR14]);
            this.m_HashTable.Add("RR41", this.sData[RR41]);
            this.m_HashTable.Add("RR1444", this.sData[RR1444]);
            this.m_HashTable.Add("L2322", this.sData[L2322]);
            this.m_HashTable.Add("L23", this.sData[L23]);
            this.m_HashTable.Add("L32", this.sData[L32]);
            this.m_HashTable.Add("L2333", this.sData[L2333]);
            this.m_HashTable.Add("RR2322", this.sData[RR2322]);
            this.m_HashTable.Add("RR23", this.sData[RR23]);
            this.m_HashTable.Add("RR32", this.sData[RR32]);
            this.m_HashTable.Add("RR2333", this.sData[RR2333]);
            this.m_HashTable.Add("L2422", this.sData[L2422]);
            this.m_HashTable.Add("L24", this.sData[L24]);
            this.m_HashTable.Add("L42", this.sData[L42]);
            this.m_HashTable.Add("L2444", this.sData[L2444]);
            this.m_HashTable.Add("RR2422", this.sData[RR2422]);
            this.m_HashTable.Add("RR24", this.sData[RR24]);
            this.m_HashTable.Add("RR42", this.sData[RR42]);
            this.m_HashTable.Add("RR2444", this.sData[RR2444]);
            this.m_HashTable.Add("L3433", this.sData[L3433]);
            this.m_HashTable.Add("L34", this.sData[L34]);
            this.m_HashTable.Add("L43", this.sData[L43]);
            this.m_HashTable.Add("L3444", this.sData[L3444]);
            // LL1..LL4 are filed here, but L1..L4 were already filed near the top under their own
            // names. The names differ, so the keys do not collide.
            this.m_HashTable.Add("LL1", this.sData[LL1]);
            this.m_HashTable.Add("LL2", this.sData[LL2]);
            this.m_HashTable.Add("LL3", this.sData[LL3]);
            this.m_HashTable.Add("LL4", this.sData[LL4]);
            // This LL block skips the A/B names, since those were already filed in the A/B block.
            // Filing them again would repeat a key.
            this.m_HashTable.Add("LL11", this.sData[LL11]);
            this.m_HashTable.Add("LL12", this.sData[LL12]);
            this.m_HashTable.Add("LL21", this.sData[LL21]);
            this.m_HashTable.Add("LL22", this.sData[LL22]);
            this.m_HashTable.Add("LL1311", this.sData[LL1311]);
            this.m_HashTable.Add("LL13", this.sData[LL13]);
            this.m_HashTable.Add("LL31", this.sData[LL31]);
            this.m_HashTable.Add("LL1333", this.sData[LL1333]);
            this.m_HashTable.Add("LL1411", this.sData[LL1411]);
            this.m_HashTable.Add("LL14", this.sData[LL14]);
            this.m_HashTable.Add("LL41", this.sData[LL41]);
            this.m_HashTable.Add("LL1444", this.sData[LL1444]);
            this.m_HashTable.Add("LL2322", this.sData[LL2322]);
            this.m_HashTable.Add("LL23", this.sData[LL23]);
            this.m_HashTable.Add("LL32", this.sData[LL32]);
            this.m_HashTable.Add("LL2333", this.sData[LL2333]);
            this.m_HashTable.Add("LL2422", this.sData[LL2422]);
            this.m_HashTable.Add("LL24", this.sData[LL24]);
            this.m_HashTable.Add("LL42", this.sData[LL42]);
            this.m_HashTable.Add("LL2444", this.sData[LL2444]);
            this.m_HashTable.Add("LL3433", this.sData[LL3433]);
            this.m_HashTable.Add("LL34", this.sData[LL34]);
            this.m_HashTable.Add("LL43", this.sData[LL43]);
            this.m_HashTable.Add("LL3444", this.sData[LL3444]);
            // After this LLL block, the table holds 188 names, one for each slot numbered in
            // initCommon. A standard given a slot there but not filed here has no name to look it
            // up by.
            this.m_HashTable.Add("LLL11", this.sData[LLL11]);
            this.m_HashTable.Add("LLL12", this.sData[LLL12]);
            this.m_HashTable.Add("LLL21", this.sData[LLL21]);
            this.m_HashTable.Add("LLL22", this.sData[LLL22]);
            this.m_HashTable.Add("LLL1311", this.sData[LLL1311]);
            this.m_HashTable.Add("LLL13", this.sData[LLL13]);
            this.m_HashTable.Add("LLL31", this.sData[LLL31]);
            this.m_HashTable.Add("LLL1333", this.sData[LLL1333]);
            this.m_HashTable.Add("LLL1411", this.sData[LLL1411]);
            this.m_HashTable.Add("LLL14", this.sData[LLL14]);
            this.m_HashTable.Add("LLL41", this.sData[LLL41]);
            this.m_HashTable.Add("LLL1444", this.sData[LLL1444]);
            this.m_HashTable.Add("LLL2322", this.sData[LLL2322]);
            this.m_HashTable.Add("LLL23", this.sData[LLL23]);
            this.m_HashTable.Add("LLL32", this.sData[LLL32]);
            this.m_HashTable.Add("LLL2333", this.sData[LLL2333]);
            this.m_HashTable.Add("LLL2422", this.sData[LLL2422]);
            this.m_HashTable.Add("LLL24", this.sData[LLL24]);
            this.m_HashTable.Add("LLL42", this.sData[LLL42]);
            this.m_HashTable.Add("LLL2444", this.sData[LLL2444]);
            // The pair 34 group ends the table, and LLL3444 maps to sData row 155.
            this.m_HashTable.Add("LLL3433", this.sData[LLL3433]);
            this.m_HashTable.Add("LLL34", this.sData[LLL34]);
            this.m_HashTable.Add("LLL43", this.sData[LLL43]);
            this.m_HashTable.Add("LLL3444", this.sData[LLL3444]);
        }
    }
}
