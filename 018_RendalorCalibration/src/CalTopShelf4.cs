/*
 * Calibrates a four-port analyzer one port pair at a time. It fixes where each raw standard
 * measurement sits in shared arrays, builds a model object per standard, and solves error terms
 * from the raw data and those models. The one-port solvers fit each frequency point by least
 * squares and write three terms per port into OCX; the eight-row forms add three
 * adapter-terminated reflections to the load, open and short rows. The thru solvers combine those
 * one-port terms with the thru readings to fill load-match and transmission terms for the pair.
 * initCommon must run before initCommon2, which slices data and builds tables from the indices and
 * NStandards set in initCommon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Derives from CalSOLT4 and uses its sData, OCX, model lookup and index fields, overriding
    /// setup and the quad, one-port and isolation steps.
    /// </summary>
    [Serializable]
    class CalTopShelf4 : CalSOLT4
    {
        /// <summary>
        /// Holds the most recent exception caught when a per-point least-squares solve fails; the
        /// solvers in this class only write it.
        /// </summary>
        private Exception exx;

        /// <summary>
        // Constructor, setup all of DATA
        /// </summary>
        public CalTopShelf4()
            : base()
        {
            System.Diagnostics.Trace.WriteLine("TopShelf Cal constructor");

            // Empties the inherited key list right after base construction, so this class starts
            // with no standard names in it.
            StandardsKeynames.Clear();
        }

        /// <summary>
        // Called once.
        /// Doing all the initialization that is needed for TopShelf800 calibration data collection
        // and models creation, data initialization for all data models.
        // This function prepares both raw cal data storage and instrument setting
        /// for  immediate calibration data collecting of the STEP 1, but does NOT collect cal data.
        /// </summary>

        protected override void initCommon(int npts)
        {
            // 88 slots, 0 through 87, one per raw standard measurement; initCommon2 sizes the
            // raw-data slice from this count.
            NStandards = 88;
            // Indices 0–3 hold the loads, 4–7 the opens and 8–11 the shorts, one per port.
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
            // 12–15 hold the four readings of the 1–2 thru; 16–35 hold four readings each for the
            // 1–3, 1–4, 2–3, 2–4 and 3–4 thrus.
            T11 = 12;
            T12 = 13;
            T21 = 14;
            T22 = 15;
            T1311 = 16;
            T13 = 17;
            T31 = 18;
            T1333 = 19;
            T1411 = 20;
            T14 = 21;
            T41 = 22;
            T1444 = 23;
            T2322 = 24;
            T23 = 25;
            T32 = 26;
            T2333 = 27;
            T2422 = 28;
            T24 = 29;
            T42 = 30;
            T2444 = 31;
            T3433 = 32;
            T34 = 33;
            T43 = 34;
            T3444 = 35;
            // 36–43 hold the second and third load for each port.
            LL1 = 36;
            LL2 = 37;
            LL3 = 38;
            LL4 = 39;
            LLL1 = 40;
            LLL2 = 41;
            LLL3 = 42;
            LLL4 = 43;
            // 44–55 hold the three adapter sets, four readings each, in 11/12/21/22 order.
            TL11 = 44;
            TL12 = 45;
            TL21 = 46;
            TL22 = 47;
            TLL11 = 48;
            TLL12 = 49;
            TLL21 = 50;
            TLL22 = 51;
            TLLL11 = 52;
            TLLL12 = 53;
            TLLL21 = 54;
            TLLL22 = 55;
            // The xx/xy/yx/yy names alias the same slots as the 11/12/21/22 names above, so
            // sData[TLxx] and sData[TL11] are one vector; code for a pair other than 1–2 reads
            // through the letter names.
            TLxx = 44;
            TLxy = 45;
            TLyx = 46;
            TLyy = 47;
            TLLxx = 48;
            TLLxy = 49;
            TLLyx = 50;
            TLLyy = 51;
            TLLLxx = 52;
            TLLLxy = 53;
            TLLLyx = 54;
            TLLLyy = 55;
            // ASSUR11–ASSUR22 are set here and again to 68–71 below, and the later assignment is
            // the one left in place; ASSURxx–ASSURyy keep 56–59.
            ASSUR11 = 56;
            ASSUR12 = 57;
            ASSUR21 = 58;
            ASSUR22 = 59;
            ASSURxx = 56;
            ASSURxy = 57;
            ASSURyx = 58;
            ASSURyy = 59;
            // 60–67 are eight more thru readings, published by name in initCommon2.
            T13A1B1 = 60;
            T24A2B2 = 61;
            T13A3B3 = 62;
            T24A4B4 = 63;
            T14A1B1 = 64;
            T23A2B2 = 65;
            T23A3B3 = 66;
            T14A4B4 = 67;
            ASSUR11 = 68;
            ASSUR12 = 69;
            ASSUR21 = 70;
            ASSUR22 = 71;
            // 72–87 hold a second set of four readings for each of the 1–3, 1–4, 2–3 and 2–4
            // pairs; the last index is NStandards − 1.
            R1311 = 72;
            R13 = 73;
            R31 = 74;
            R1333 = 75;
            R1411 = 76;
            R14 = 77;
            R41 = 78;
            R1444 = 79;
            R2322 = 80;
            R23 = 81;
            R32 = 82;
            R2333 = 83;
            R2422 = 84;
            R24 = 85;
            R42 = 86;
            R2444 = 87;

            // Runs after every index has been assigned, with NStandards already at 88.
            setupData();

            // update HashTable data
            Rotate_init();
            // set default error weightings
            m_CustomHashTable.Clear();
            // Default weights for the eight rows of each phase's least-squares fit, keyed
            // W<row>_<phase>. Each row is divided by its weight, so weight 8 makes a row count one
            // eighth as much as weight 1. In both fits, rows 1 and 4 are later overridden by the
            // load-magnitude comparison.
            m_CustomHashTable.Add("W1_1", 2.0);
            m_CustomHashTable.Add("W2_1", 1.0);
            m_CustomHashTable.Add("W3_1", 1.0);
            m_CustomHashTable.Add("W4_1", 1.0);
            m_CustomHashTable.Add("W5_1", 2.0);
            m_CustomHashTable.Add("W6_1", 8.0);
            m_CustomHashTable.Add("W7_1", 8.0);
            m_CustomHashTable.Add("W8_1", 8.0);
            m_CustomHashTable.Add("W1_2", 2.0);
            m_CustomHashTable.Add("W2_2", 1.0);
            m_CustomHashTable.Add("W3_2", 1.0);
            m_CustomHashTable.Add("W4_2", 1.0);
            m_CustomHashTable.Add("W5_2", 2.0);
            m_CustomHashTable.Add("W6_2", 8.0);
            m_CustomHashTable.Add("W7_2", 8.0);
            m_CustomHashTable.Add("W8_2", 8.0);
            // Zero leaves per-point weight ranking off in the phase-2 fit; any nonzero value turns
            // it on.
            m_CustomHashTable.Add("AUTOWEIGHT", 0.0);

            //instantiate both true thru flags to false;
            ifreqbinTS = new List<int>(npts);
            initListLoad(ifreqbinTS, npts);
            ACCounter = 0;

            myTrueThru.Clear();
            myTrueThru.Add(CalPort.CalPort_12, false);
            myTrueThru.Add(CalPort.CalPort_13, false);
            myTrueThru.Add(CalPort.CalPort_14, false);
            myTrueThru.Add(CalPort.CalPort_23, false);
            myTrueThru.Add(CalPort.CalPort_24, false);
            myTrueThru.Add(CalPort.CalPort_34, false);

            // Every pair also starts with the internal reciprocal flag off. Both maps are cleared
            // first so the six Add calls start from empty.
            myInternalReciprocal.Clear();
            myInternalReciprocal.Add(CalPort.CalPort_12, false);
            myInternalReciprocal.Add(CalPort.CalPort_13, false);
            myInternalReciprocal.Add(CalPort.CalPort_14, false);
            myInternalReciprocal.Add(CalPort.CalPort_23, false);
            myInternalReciprocal.Add(CalPort.CalPort_24, false);
            myInternalReciprocal.Add(CalPort.CalPort_34, false);

            // Workspace matrices sized for four and three ports; this class only allocates them.
            ADET = new FloatComplexMatrix(4, 4);
            ADET1 = new FloatComplexMatrix(3, 3);
        }

        protected override void initCommon2(int npts)
        {

            // The raw standard data is the first NStandards × npts entries of m_AllData. The NMath
            // Range end is inclusive, so with npts = 201 the slice spans 0 through 17687.
            m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];

            // Models are built before the name table is filled.
            setupStandardsModels();

            // Update HashTable data
            m_HashTable.Add("L1", sData[L1]);
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("L3", sData[L3]);
            m_HashTable.Add("L4", sData[L4]);

            m_HashTable.Add("O1", sData[O1]);
            m_HashTable.Add("O2", sData[O2]);
            m_HashTable.Add("O3", sData[O3]);
            m_HashTable.Add("O4", sData[O4]);

            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("S3", sData[S3]);
            m_HashTable.Add("S4", sData[S4]);

            m_HashTable.Add("LL1", sData[LL1]);
            m_HashTable.Add("LL2", sData[LL2]);
            m_HashTable.Add("LL3", sData[LL3]);
            m_HashTable.Add("LL4", sData[LL4]);

            m_HashTable.Add("LLL1", sData[LLL1]);
            m_HashTable.Add("LLL2", sData[LLL2]);
            m_HashTable.Add("LLL3", sData[LLL3]);
            m_HashTable.Add("LLL4", sData[LLL4]);

            m_HashTable.Add("T11", sData[T11]);
            m_HashTable.Add("T12", sData[T12]);
            m_HashTable.Add("T21", sData[T21]);
            m_HashTable.Add("T22", sData[T22]);

            m_HashTable.Add("T1311", sData[T1311]);
            m_HashTable.Add("T13", sData[T13]);
            m_HashTable.Add("T31", sData[T31]);
            m_HashTable.Add("T1333", sData[T1333]);
            // The R vectors for each pair are published beside the matching T group.
            m_HashTable.Add("R1311", sData[R1311]);
            m_HashTable.Add("R13", sData[R13]);
            m_HashTable.Add("R31", sData[R31]);
            m_HashTable.Add("R1333", sData[R1333]);

            m_HashTable.Add("T1411", sData[T1411]);
            m_HashTable.Add("T14", sData[T14]);
            m_HashTable.Add("T41", sData[T41]);
            m_HashTable.Add("T1444", sData[T1444]);
            m_HashTable.Add("R1411", sData[R1411]);
            m_HashTable.Add("R14", sData[R14]);
            m_HashTable.Add("R41", sData[R41]);
            m_HashTable.Add("R1444", sData[R1444]);

            m_HashTable.Add("T2322", sData[T2322]);
            m_HashTable.Add("T23", sData[T23]);
            m_HashTable.Add("T32", sData[T32]);
            m_HashTable.Add("T2333", sData[T2333]);
            m_HashTable.Add("R2322", sData[R2322]);
            m_HashTable.Add("R23", sData[R23]);
            m_HashTable.Add("R32", sData[R32]);
            m_HashTable.Add("R2333", sData[R2333]);

            m_HashTable.Add("T2422", sData[T2422]);
            m_HashTable.Add("T24", sData[T24]);
            m_HashTable.Add("T42", sData[T42]);
            m_HashTable.Add("T2444", sData[T2444]);
            m_HashTable.Add("R2422", sData[R2422]);
            m_HashTable.Add("R24", sData[R24]);
            m_HashTable.Add("R42", sData[R42]);
            m_HashTable.Add("R2444", sData[R2444]);

            m_HashTable.Add("T3433", sData[T3433]);
            m_HashTable.Add("T34", sData[T34]);
            m_HashTable.Add("T43", sData[T43]);
            m_HashTable.Add("T3444", sData[T3444]);

            m_HashTable.Add("T13A1B1", sData[T13A1B1]);
            m_HashTable.Add("T24A2B2", sData[T24A2B2]);
            m_HashTable.Add("T13A3B3", sData[T13A3B3]);
            m_HashTable.Add("T24A4B4", sData[T24A4B4]);

            m_HashTable.Add("T14A1B1", sData[T14A1B1]);
            m_HashTable.Add("T23A2B2", sData[T23A2B2]);
            m_HashTable.Add("T23A3B3", sData[T23A3B3]);
            m_HashTable.Add("T14A4B4", sData[T14A4B4]);

            // These keys resolve to slots 68–71 because of the reassignment in initCommon.
            m_HashTable.Add("ASSUR11", sData[ASSUR11]);
            m_HashTable.Add("ASSUR12", sData[ASSUR12]);
            m_HashTable.Add("ASSUR21", sData[ASSUR21]);
            m_HashTable.Add("ASSUR22", sData[ASSUR22]);

            // The keys use digits while the indices use letters; both refer to slots 44–55.
            m_HashTable.Add("TL11", sData[TLxx]);
            m_HashTable.Add("TL12", sData[TLxy]);
            m_HashTable.Add("TL21", sData[TLyx]);
            m_HashTable.Add("TL22", sData[TLyy]);

            m_HashTable.Add("TLL11", sData[TLLxx]);
            m_HashTable.Add("TLL12", sData[TLLxy]);
            m_HashTable.Add("TLL21", sData[TLLyx]);
            m_HashTable.Add("TLL22", sData[TLLyy]);

            m_HashTable.Add("TLLL11", sData[TLLLxx]);
            m_HashTable.Add("TLLL12", sData[TLLLxy]);
            m_HashTable.Add("TLLL21", sData[TLLLyx]);
            m_HashTable.Add("TLLL22", sData[TLLLyy]);
            
        }

        /// <summary>
        /// Creates one model per standard through CalDeviceFactory and registers each in
        /// ModelHashTable; i walks the array in the same order as the registrations, which differs
        /// from the sData index order.
        /// </summary>
        protected override void setupStandardsModels()
        {
            CalDeviceFactory factory = new CalDeviceFactory();

            // 60 counts the entries after the per-port loop: 24 thru, 28 adapter and 8 assurance
            // models. The loop adds five per port, so NPorts = 4 gives 80 slots.
            int numStandardsAbove50 = 60;
            m_calStandardModel = new CalStandardModel[numStandardsAbove50+NPorts * 5];

            int i = 0;
            // For each port it adds a load, short, open, second load and third load model, keyed
            // L1, S1, O1, LL1, LLL1 and so on.
            for (int p = 1; p <= NPorts; ++p)
            {
                // L1
                m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + p.ToString(), m_calStandardModel[i]);
                ++i;
                // S1
                m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + p.ToString(), m_calStandardModel[i]);
                ++i;
                // O1
                m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + p.ToString(), m_calStandardModel[i]);
                ++i;
                // LL1
                m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("LL" + p.ToString(), m_calStandardModel[i]);
                ++i;
                // LLL1
                m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("LLL" + p.ToString(), m_calStandardModel[i]);
                ++i;
            }
            // Four thru models for the 1–2 pair, then four for each of the 1–3, 1–4, 2–3, 2–4 and
            // 3–4 pairs.
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1311", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T13", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T31", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1333", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1411", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T14", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T41", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1444", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2322", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T23", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T32", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2333", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2422", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T24", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T42", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2444", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3433", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T34", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T43", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3444", m_calStandardModel[i]);
            ++i;

            //Adapter models
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TL11", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TL12", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TL21", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TL22", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLL11", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLL12", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLL21", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLL22", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLL11", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLL12", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLL21", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLL22", m_calStandardModel[i]);
            ++i;
            // Generic Txx–Tyy thru models; PerformThruCal switches to these keys for any pair
            // other than 1–2.
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Txx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Txy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Tyx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Tyy", m_calStandardModel[i]);
            ++i;
            // Letter-keyed adapter models, used by UpdateLoadThrus and the eight-row fits when the
            // pair is not 1–2.
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLxx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLxy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLyx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLyy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLxx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLxy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLyx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLyy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLLxx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLLxy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLLyx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TLLLyy", m_calStandardModel[i]);
            ++i;
            //Assurance models
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR11", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR12", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR21", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR22", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSURxx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSURxy", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSURyx", m_calStandardModel[i]);
            ++i;
            m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Assurance, NPoints);
            // The last slot, index 59 + 5·NPorts, is the array's final element; i is not advanced
            // after it.
            ModelHashTable.Add("ASSURyy", m_calStandardModel[i]);
        }

        /// <summary>
        /// Decides whether the adapter sits normal or reversed from the second frequency point
        /// (index 1) of the 1–2 thru and two adapter sets, so at least two points must exist.
        /// </summary>
        public override ACOrient TestOrientation()
        {
            ACOrient Orient = ACOrient.ACOrient_Unknown;
            // The locals shadow the inherited index names, so the indices are qualified with
            // CalSOLT4.
            FloatComplex T11 = sData[CalSOLT4.T11][1];
            FloatComplex T22 = sData[CalSOLT4.T22][1];
            FloatComplex TLxx = sData[CalSOLT4.TLxx][1];
            FloatComplex TLyy = sData[CalSOLT4.TLyy][1];
            FloatComplex TLLxx = sData[CalSOLT4.TLLxx][1];
            FloatComplex TLLyy = sData[CalSOLT4.TLLyy][1];

            // These are complex magnitudes. Despite the names, S21Absq comes from T11 and S12Absq
            // from T22.
            double S21Absq = Math.Sqrt((T11.Real * T11.Real) + (T11.Imag * T11.Imag));
            double S12Absq = Math.Sqrt((T22.Real * T22.Real) + (T22.Imag * T22.Imag));

            double LL11Absq = Math.Sqrt((TLxx.Real * TLxx.Real) + (TLxx.Imag * TLxx.Imag));
            double LL22Absq = Math.Sqrt((TLyy.Real * TLyy.Real) + (TLyy.Imag * TLyy.Imag));

            double L11Absq = Math.Sqrt((TLLxx.Real * TLLxx.Real) + (TLLxx.Imag * TLLxx.Imag));
            double L22Absq = Math.Sqrt((TLLyy.Real * TLLyy.Real) + (TLLyy.Imag * TLLyy.Imag));

            // resa and resa1 compare the thru to the TLL set; resb and resb1 compare it to the TL
            // set. For example, |T11| = 1.0 and |TLLxx| = 0.7 give resa ≈ 1.43, above oLimit.
            double resa = S21Absq / L11Absq;
            double resa1 = S12Absq / L22Absq;

            double resb = S21Absq / LL11Absq;
            double resb1 = S12Absq / LL22Absq;

            // A ratio counts as clearly above when it reaches oLimit, and as close when it is at
            // most tLimit; a ratio between the two limits meets neither test.
            double oLimit = 1.258925412;
            double tLimit = 1.059253725;

            double lowerLimita = oLimit;
            double upperLimita = tLimit;

            double lowerLimitb = oLimit;
            double upperLimitb = tLimit;

            // Normal means the thru stands above TLLxx but near TLLyy, and near TLxx but above
            // TLyy; Reverse is the mirror image. A zero magnitude in a denominator gives infinity
            // or NaN, and NaN fails every comparison, which ends in Unknown.
            if ((resa >= lowerLimita) && (resa1 <= upperLimita)
                && (resb <= upperLimitb) && (resb1 >= lowerLimitb))
            {
                Orient = ACOrient.ACOrient_Normal;
            }
            else if ((resa <= upperLimita) && (resa1 >= lowerLimita)
                    && (resb >= lowerLimitb) && (resb1 <= upperLimitb))
            {
                Orient = ACOrient.ACOrient_Reverse;
            }
            else
            {
                Orient = ACOrient.ACOrient_Unknown;
            }
            return Orient;
        }

        /// <summary>
        /// Overoaded version of TestOrientation() that does an orientation test
        /// for a specific port.
        /// </summary>
        /// <param name="thisPort"></param>
        /// <returns>Orientation Enum</returns>
        public ACOrient TestOrientation(CalPort thisPort)
        {
            // Runs the same limit test, but the thru data comes from Txx and Tyy, which are read
            // after init_Quad(thisPort). The adapter readings still come from the letter slots.
            init_Quad(thisPort);
            ACOrient Orient = ACOrient.ACOrient_Unknown;
            FloatComplex T11 = sData[Txx][1];
            FloatComplex T22 = sData[Tyy][1];
            FloatComplex TLxx = sData[CalSOLT4.TLxx][1];
            FloatComplex TLyy = sData[CalSOLT4.TLyy][1];
            FloatComplex TLLxx = sData[CalSOLT4.TLLxx][1];
            FloatComplex TLLyy = sData[CalSOLT4.TLLyy][1];

            double S21Absq = Math.Sqrt((T11.Real * T11.Real) + (T11.Imag * T11.Imag));
            double S12Absq = Math.Sqrt((T22.Real * T22.Real) + (T22.Imag * T22.Imag));

            double LL11Absq = Math.Sqrt((TLxx.Real * TLxx.Real) + (TLxx.Imag * TLxx.Imag));
            double LL22Absq = Math.Sqrt((TLyy.Real * TLyy.Real) + (TLyy.Imag * TLyy.Imag));

            double L11Absq = Math.Sqrt((TLLxx.Real * TLLxx.Real) + (TLLxx.Imag * TLLxx.Imag));
            double L22Absq = Math.Sqrt((TLLyy.Real * TLLyy.Real) + (TLLyy.Imag * TLLyy.Imag));

            double resa = S21Absq / L11Absq;
            double resa1 = S12Absq / L22Absq;

            double resb = S21Absq / LL11Absq;
            double resb1 = S12Absq / LL22Absq;

            double oLimit = 1.258925412;
            double tLimit = 1.059253725;

            double lowerLimita = oLimit;
            double upperLimita = tLimit;

            double lowerLimitb = oLimit;
            double upperLimitb = tLimit;

            if ((resa >= lowerLimita) && (resa1 <= upperLimita)
                && (resb <= upperLimitb) && (resb1 >= lowerLimitb))
            {
                Orient = ACOrient.ACOrient_Normal;
            }
            else if ((resa <= upperLimita) && (resa1 >= lowerLimita)
                    && (resb >= lowerLimitb) && (resb1 <= upperLimitb))
            {
                Orient = ACOrient.ACOrient_Reverse;
            }
            else
            {
                Orient = ACOrient.ACOrient_Unknown;
            }
            return Orient;
        }

        protected override void Perform_Quad_Cal_2port()
        {
            //Order of cal solutions must be:
            //1.   8-term on port 1
            //2.   8-term on port 2
            //3.   4-term at desired reference plane

            CalPort thisCalPort = CalPort;
            // PortCalMethod must hold an entry for the current pair.
            CalMethod thisCalMethod = PortCalMethod[CalPort];
            // These are the physical port numbers of the pair's two sides, for example 2 and 4 for
            // CalPort_24.
            int CalIndex1 = whichPort(CalPort.CalPort_1, thisCalPort);
            int CalIndex2 = whichPort(CalPort.CalPort_2, thisCalPort);
            // The phase-1 eight-row fits for both sides come first, because every thru solve below
            // reads the OCX terms they write.
            Perform1PCal_8(CalIndex1, thisCalPort);
            Perform1PCal_8(CalIndex2, thisCalPort);
            // Now crunch the NWA data if possible (TopShelf8xx only)
            if (thisCalMethod == CalMethod.CalMethod_ThruCentric)
            {
                // For ThruCentric, the adapter models are re-terminated first and the thru solve
                // runs once.
                UpdateLoadThrus(thisCalPort);
                PerformThruCal(thisCalPort);
            }
            else
            {
                // Otherwise the thru solve yields load-match terms, and UpdateLoadThrus then reads
                // load-match terms by name to re-terminate the adapter models. The phase-2 fits
                // refit both ports against those models, and the thru solve repeats on the refined
                // one-port terms.
                PerformThruCal(thisCalPort);
                UpdateLoadThrus(thisCalPort);
                Perform1PCal_Phase2(CalIndex1, thisCalPort);
                Perform1PCal_Phase2(CalIndex2, thisCalPort);
                PerformThruCal(thisCalPort);
            }
        }

        /// <summary>
        /// Maps a pair and a side to a physical port number: CalPort_1 selects the lower-numbered
        /// port and any other side the higher. CalPort_34 with CalPort_2 gives 4; a pair outside
        /// the six listed returns 1.
        /// </summary>
        private int whichPort(CalPort calPort, CalPort thisPort)
        {
            int index = 1; // Default to port 1
            if (thisPort == CalPort.CalPort_12)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 1;
                }
                else
                {
                    index = 2;
                }
            }
            else if (thisPort == CalPort.CalPort_13)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 1;
                }
                else
                {
                    index = 3;
                }
            }
            else if (thisPort == CalPort.CalPort_14)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 1;
                }
                else
                {
                    index = 4;
                }
            }
            else if (thisPort == CalPort.CalPort_23)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 2;
                }
                else
                {
                    index = 3;
                }
            }
            else if (thisPort == CalPort.CalPort_24)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 2;
                }
                else
                {
                    index = 4;
                }
            }
            else if (thisPort == CalPort.CalPort_34)
            {
                if (calPort == CalPort.CalPort_1)
                {
                    index = 3;
                }
                else
                {
                    index = 4;
                }
            }
            return index;
        }

        protected override void Perform1P2PQuadCal(CalType myModel)
        {
            CalPort thisCalPort = CalPort;
            int CalIndex1 = whichPort(CalPort.CalPort_1, thisCalPort);
            int CalIndex2 = whichPort(CalPort.CalPort_2, thisCalPort);

            // ER fits the first side's one-port terms with five standards and then solves the ER
            // thru; ET does the same for the second side. Any other CalType leaves the terms
            // untouched.
            if (myModel == CalType.Cal_ER_2P)
            {
                Perform1PCal(CalIndex1);
                PerformThruCal(myModel);

            }
            else if (myModel == CalType.Cal_ET_2P)
            {
                Perform1PCal(CalIndex2);
                PerformThruCal(myModel);
            }
        }

        protected override void PerformIsolationQuad(CalPort mPort)
        {
            // init_Quad_Isol chooses which slots EXyx and EXxy name.
            init_Quad_Isol(mPort);
            for (int i = 0; i < NPoints; ++i)
            {
                // The isolation terms are set to zero at every point rather than solved.
                OCX[EXyx][i] = new FloatComplex(0.0f, 0.0f);
                OCX[EXxy][i] = new FloatComplex(0.0f, 0.0f);
            }
        }

        protected void PerformThruCal(CalPort thisPort)
        {
            // The derived terms are taken for the CalPort property, not the thisPort argument, and
            // only the ThruCentric branch uses them.
            List<ErrorTerms> PAIn = Load_Calc_Derive_Terms(CalPort);
            List<ErrorTerms> PAOut = new List<ErrorTerms>();
            CalMethod thisCalMethod = CalMethod.CalMethod_2PortFixed;

            // placeHolder1 supplies the zero real part for the phase vectors built below.
            DoubleVector placeHolder1 = new DoubleVector(NPoints, 0.0f);
            DoubleVector placeHolder2 = new DoubleVector(NPoints, 1.0f);
            DoubleComplexVector TA11 = null;
            DoubleComplexVector TA12 = null;
            DoubleComplexVector TA21 = null;
            DoubleComplexVector TA22 = null;
            DoubleComplexVector temp = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp3 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp4 = new DoubleComplexVector(NPoints);
            DoubleVector Lngth = new DoubleVector(NPoints);

            //start
            init_Quad(thisPort);
            // For any pair but 1–2 without an S2P file, the thru model keys switch to the generic
            // Txx–Tyy names; otherwise the keys already in strPort through strPort22 stay.
            bool useS2PThruFile = UseS2PThruOn(thisPort);
            if (thisPort != CalPort.CalPort_12 && !useS2PThruFile)
            {
                strPort = "Txy";
                strPort11 = "Txx";
                strPort12 = "Txy";
                strPort21 = "Tyx";
                strPort22 = "Tyy";
            }
            // The complex-thru check uses strPort after any key switch above.
            bool IsComplexThru = GetCalStandardModelComplexThru(strPort);
            thisCalMethod = PortCalMethod[thisPort];
            // The flat-thru branch runs when the pair's true-thru flag is set, the method is not
            // ThruCentric, and there is no complex model and no S2P file. The thru is treated as a
            // delay line whose phase θ per point is length × TwoPidC × FreqAdj.
            if (myTrueThru[thisPort] && thisCalMethod != CalMethod.CalMethod_ThruCentric
                	&& !IsComplexThru && !useS2PThruFile)
            {
                DoubleComplexVector Y = new DoubleComplexVector(NPoints);
                Lngth = myThruLength[thisPort] * TwoPidC * FreqAdj;
                // These build exp(jθ), exp(j2θ) and exp(−j2θ) from zero real parts with the phase
                // as the imaginary part; at zero length all three are 1.
                DoubleComplexVector tempVector1a = new DoubleComplexVector(placeHolder1, Lngth);
                tempVector1a = NMathFunctions.Exp(tempVector1a);
                Lngth = 2 * Lngth;
                DoubleComplexVector tempVector2 = new DoubleComplexVector(placeHolder1, Lngth);
                tempVector2 = NMathFunctions.Exp(tempVector2);
                Lngth = -Lngth;
                DoubleComplexVector tempVector3 = new DoubleComplexVector(placeHolder1, Lngth);
                tempVector3 = NMathFunctions.Exp(tempVector3);

                // Raw Tyy minus EDy, divided by ETyy plus EPyS times that difference, is the
                // one-port correction of the y-side reading. Rotating it by exp(j2θ) gives EPxL.
                temp3 = sData[Tyy] - OCX[EDy];

                temp4 = temp3 / (OCX[ETyy] + OCX[EPyS] * temp3);

                Y = tempVector2 * temp4;
                // Results are narrowed from double to float as they go into OCX.
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[EPxL][i] = new FloatComplex(Y[i].Real, Y[i].Imag);
                }

                // EPyL comes the same way from the x-side reading.
                temp3 = sData[Txx] - OCX[EDx];
                temp4 = temp3 / (OCX[ETxx] + OCX[EPxS] * temp3);
                Y = tempVector2 * temp4;
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[EPyL][i] = new FloatComplex(Y[i].Real, Y[i].Imag);
                }

                // Each transmission term is the raw transmission times exp(jθ) times 1 − (one
                // side's source term × the other's load term × exp(−j2θ)). With θ = π/2, exp(jθ) =
                // j and exp(−j2θ) = −1, so ETyx = j·Tyx·(1 + EPxS·EPyL).
                temp3 = OCX[EPxS] * OCX[EPyL];
                Y = tempVector1a * sData[Tyx] * (1.0 - temp3 * tempVector3);
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[ETyx][i] = new FloatComplex(Y[i].Real, Y[i].Imag);
                }

                temp3 = OCX[EPxL] * OCX[EPyS];
                Y = tempVector1a * sData[Txy] * (1.0 - temp3 * tempVector3);
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[ETxy][i] = new FloatComplex(Y[i].Real, Y[i].Imag);
                }

            }
            else if (thisCalMethod == CalMethod.CalMethod_ThruCentric && !IsComplexThru && !useS2PThruFile)
            {
                // For ThruCentric with a plain thru, doSOLRThru solves from the derived terms
                // instead.
                doSOLRThru(PAIn, PAOut, thisPort);
            }
            else
            {
                // The thru S-parameters come from the S2P file when the flag is set. Otherwise a
                // complex thru model fills TA11 and TA22 from its reflection and TA12 and TA21
                // from its transmission; failing that, four separate models are read by key.
                if (myTrueThru[thisPort] && useS2PThruFile)
                {
                    TA11 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort11);
                    TA12 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort12);
                    TA21 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort21);
                    TA22 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort22);

                }
                else
                {
                    if (IsComplexThru)
                    {
                        TA11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                        TA12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        TA21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        TA22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                    }
                    else
                    {
                        TA11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                        TA12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                        TA21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                        TA22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                    }
                }
                DoubleComplexVector numerator = new DoubleComplexVector(NPoints);
                DoubleComplexVector Denominator = new DoubleComplexVector(NPoints);
                // Denominator is the determinant of the thru's S-matrix. For an ideal thru (TA11 =
                // TA22 = 0, TA12 = TA21 = 1) it is −1, and EPxL reduces to (Tyy − EDy)/(ETyy +
                // EPyS·(Tyy − EDy)), the flat-thru result at zero length.
                Denominator = (TA11 * TA22) - (TA21 * TA12);
                temp = sData[Tyy] - OCX[EDy];
                numerator = temp * ((TA22 * OCX[EPyS]) - 1.0) + (TA22 * OCX[ETyy]);
                temp2 = temp * ((Denominator * OCX[EPyS]) - TA11) + (Denominator * OCX[ETyy]);
                temp3 = numerator / temp2;

                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[EPxL][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                }
                // This uses the y-side temp2, so it must run before temp2 is recomputed for the x
                // side. For the ideal thru it becomes Txy·ETyy/(ETyy + EPyS·(Tyy − EDy)), equal to
                // the flat-thru Txy·(1 − EPxL·EPyS) at zero length.
                temp3 = ((-TA21 * sData[Txy]) * OCX[ETyy]) / temp2;
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[ETxy][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                }

                // The x side mirrors the y side with TA11 and TA22 swapped, giving EPyL and then
                // ETyx.
                temp = sData[Txx] - OCX[EDx];
                numerator = temp * ((TA11 * OCX[EPxS]) - 1.0) + (TA11 * OCX[ETxx]);
                temp2 = temp * ((Denominator * OCX[EPxS]) - TA22) + (Denominator * OCX[ETxx]);
                temp3 = numerator / temp2;
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[EPyL][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                }

                temp3 = ((-TA12 * sData[Tyx]) * OCX[ETxx]) / temp2;
                for (int i = 0; i < NPoints; ++i)
                {
                    OCX[ETyx][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                }
            }
        }

        /// <summary>
        /// One-sided thru solve for the response models. ER computes only EPyL and ETyx from the
        /// x-side reading, and ET only EPxL and ETxy from the y side, using the same flat, file,
        /// complex and per-element branches as the pair version. The calibration method is not
        /// consulted here.
        /// </summary>
        protected void PerformThruCal(CalType myModel)
        {
            DoubleVector placeHolder1 = new DoubleVector(NPoints, 0.0f);
            DoubleVector placeHolder2 = new DoubleVector(NPoints, 1.0f);
            DoubleComplexVector TA11 = null;
            DoubleComplexVector TA12 = null;
            DoubleComplexVector TA21 = null;
            DoubleComplexVector TA22 = null;
            DoubleComplexVector temp = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp3 = new DoubleComplexVector(NPoints);
            DoubleComplexVector temp4 = new DoubleComplexVector(NPoints);
            DoubleVector Lngth = new DoubleVector(NPoints);

            // Port and key selection match PerformThruCal(CalPort).
            CalPort thisPort = CalPort;
            init_Quad(thisPort);
            bool useS2PThruFile = UseS2PThruOn(thisPort);
            if (CalPort != CalPort.CalPort_12 && !useS2PThruFile)
            {
                strPort = "Txy";
                strPort11 = "Txx";
                strPort12 = "Txy";
                strPort21 = "Tyx";
                strPort22 = "Tyy";
            }
            bool IsComplexThru = GetCalStandardModelComplexThru(strPort);

            if (myModel == CalType.Cal_ER_2P)
            {
                if (myTrueThru[thisPort] && !IsComplexThru && !useS2PThruFile)
                {
                    //thru flags are true by default, CalPort = CalPort_Two, meaning Cal on Port 1 Error terms on Port 2
                    Lngth = myThruLength[thisPort] * TwoPidC * FreqAdj;
                    DoubleComplexVector tempVector1a = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector1a = NMathFunctions.Exp(tempVector1a);
                    Lngth = 2 * Lngth;
                    DoubleComplexVector tempVector2 = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector2 = NMathFunctions.Exp(tempVector2);
                    Lngth = -Lngth;
                    DoubleComplexVector tempVector3 = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector3 = NMathFunctions.Exp(tempVector3);

                    // This is the same delay-line correction as the x side of the pair version.
                    temp = sData[Txx] - OCX[EDx];

                    temp1 = temp / (OCX[ETxx] + OCX[EPxS] * temp);

                    temp = tempVector2 * temp1;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[EPyL][i] = new FloatComplex(temp[i].Real, temp[i].Imag);
                    }

                    // The transmission factor uses the EPyL just written, so these loops must keep
                    // this order.
                    temp = OCX[EPxS] * OCX[EPyL];
                    temp1 = tempVector1a * sData[Tyx] * (1.0 - temp * tempVector3);
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[ETyx][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }


                }
                else
                {
                    if (myTrueThru[thisPort] && useS2PThruFile)
                    {
                        TA11 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort11);
                        TA12 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort12);
                        TA21 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort21);
                        TA22 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort22);
                    }
                    else
                    {
                        if (IsComplexThru)
                        {
                            TA11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                            TA12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                            TA21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                            TA22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                        }
                        else
                        {
                            TA11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                            TA12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                            TA21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                            TA22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                        }
                    }
                    DoubleComplexVector DeltaO = new DoubleComplexVector(NPoints);
                    DoubleComplexVector Denominator = new DoubleComplexVector(NPoints);
                    // This uses the determinant form of the pair version; for an ideal thru, EPyL
                    // equals the flat-thru value at zero length.
                    Denominator = (TA11 * TA22) - (TA21 * TA12);

                    temp = sData[Txx] - OCX[EDx];
                    temp1 = temp * ((TA11 * OCX[EPxS]) - 1.0) + (TA11 * OCX[ETxx]);
                    temp2 = temp * ((Denominator * OCX[EPxS]) - TA22) + (Denominator * OCX[ETxx]);
                    temp3 = temp1 / temp2;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[EPyL][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                    }

                    // This reuses temp2 from the EPyL step, so both terms share one denominator.
                    temp3 = ((-TA12 * sData[Tyx]) * OCX[ETxx]) / temp2;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[ETyx][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                    }
                }
            }
            else if (myModel == CalType.Cal_ET_2P)
            {
                // ET mirrors ER with x and y swapped.
                if (myTrueThru[thisPort] && !IsComplexThru && !useS2PThruFile)
                {
                    Lngth = myThruLength[thisPort] * TwoPidC * FreqAdj;
                    DoubleComplexVector tempVector1a = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector1a = NMathFunctions.Exp(tempVector1a);
                    Lngth = 2 * Lngth;
                    DoubleComplexVector tempVector2 = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector2 = NMathFunctions.Exp(tempVector2);
                    Lngth = -Lngth;
                    DoubleComplexVector tempVector3 = new DoubleComplexVector(placeHolder1, Lngth);
                    tempVector3 = NMathFunctions.Exp(tempVector3);

                    temp = sData[Tyy] - OCX[EDy];

                    temp1 = temp / (OCX[ETyy] + OCX[EPyS] * temp);

                    temp = tempVector2 * temp1;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[EPxL][i] = new FloatComplex(temp[i].Real, temp[i].Imag);
                    }

                    // ETxy uses the EPxL written just above, so the order of these steps matters.
                    temp = OCX[EPxL] * OCX[EPyS];
                    temp1 = tempVector1a * sData[Txy] * (1.0 - temp * tempVector3);
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[ETxy][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }
                }
                else
                {
                    if (myTrueThru[thisPort] && useS2PThruFile)
                    {
                        TA11 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort11);
                        TA12 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort12);
                        TA21 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort21);
                        TA22 = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort22);
                    }
                    else
                    {
                        if (IsComplexThru)
                        {
                            TA11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                            TA12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                            TA21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                            TA22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                        }
                        else
                        {
                            TA11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                            TA12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                            TA21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                            TA22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                        }
                    }


                    DoubleComplexVector DeltaO = new DoubleComplexVector(NPoints);
                    DoubleComplexVector Denominator = new DoubleComplexVector(NPoints);
                    Denominator = (TA11 * TA22) - (TA21 * TA12);

                    temp = sData[Tyy] - OCX[EDy];
                    temp1 = temp * ((TA22 * OCX[EPyS]) - 1.0) + (TA22 * OCX[ETyy]);
                    temp2 = temp * ((Denominator * OCX[EPyS]) - TA11) + (Denominator * OCX[ETyy]);
                    temp3 = temp1 / temp2;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[EPxL][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                    }
                    // This shares temp2 with the EPxL step above.
                    temp3 = ((-TA21 * sData[Txy]) * OCX[ETyy]) / temp2;
                    for (int i = 0; i < NPoints; ++i)
                    {
                        OCX[ETxy][i] = new FloatComplex(temp3[i].Real, temp3[i].Imag);
                    }

                }
            }
        }

        protected void UpdateLoadThrus(CalPort thisPort)
        {
            // OneVector supplies the 1 in each denominator.
            DoubleVector dummyVector = new DoubleVector(NPoints, 0.0f);
            DoubleVector OneVector = new DoubleVector(NPoints, 1.0f);
            // Phase is zero, so ep − Phase below leaves the load-match terms as they are.
            double Phase = 0.0f;
            // The port numbers name the load-match terms, while s1 and s2 build the model keys:
            // digits for the 1–2 pair (TL11, TL12…) and x/y letters otherwise (TLxx, TLxy…).
            int port1 = whichPort(CalPort.CalPort_1, thisPort);
            int port2 = whichPort(CalPort.CalPort_2, thisPort);

            string s1 = "";
            string s2 = "";
            if (thisPort == CalPort.CalPort_12)
            {
                s1 = port1.ToString(); // "L11"
                s2 = port2.ToString(); // "L22"
            }
            else
            {
                s1 = "x"; // "Lxx"
                s2 = "y"; // "Lyy"
            }
            //L11
            DoubleComplexVector L1 = (DoubleComplexVector)GetCalStandardModel("TL" + s1 + s1);
            DoubleComplexVector R1 = (DoubleComplexVector)GetCalStandardModel("TL" + s1 + s2);
            DoubleComplexVector L2 = (DoubleComplexVector)GetCalStandardModel("TL" + s2 + s1);
            DoubleComplexVector R2 = (DoubleComplexVector)GetCalStandardModel("TL" + s2 + s2);
            DoubleComplexVector terminatedReflection = new DoubleComplexVector(NPoints);
            // The load-match vectors are fetched by name: ep21 from the second port number and
            // ep12 from the first.
            DoubleComplexVector ep21 = (DoubleComplexVector)DataOut("EP" + port2 + "L");//EP22L
            DoubleComplexVector ep12 = (DoubleComplexVector)DataOut("EP" + port1 + "L");//EP11L
            // This is the reflection at side 1 with side 2 terminated: S11 + S12·S21·Γ/(1 −
            // S22·Γ), with Γ = ep21. For example, S11 = 0, S12 = S21 = 1, S22 = 0 and Γ = 0.1 give
            // 0.1.
            terminatedReflection = L1 + ((R1 * L2 * (ep21 - Phase)) / (OneVector - R2 * (ep21 - Phase)));
            SetCalStandardModelData("TL" + s1 + s1, terminatedReflection);
            //L22
            terminatedReflection = R2 + ((R1 * L2 * (ep12 - Phase)) / (OneVector - L1 * (ep12 - Phase)));
            SetCalStandardModelData("TL" + s2 + s2, terminatedReflection);
            //LL11
            L1 = (DoubleComplexVector)GetCalStandardModel("TLL" + s1 + s1);
            R1 = (DoubleComplexVector)GetCalStandardModel("TLL" + s1 + s2);
            L2 = (DoubleComplexVector)GetCalStandardModel("TLL" + s2 + s1);
            R2 = (DoubleComplexVector)GetCalStandardModel("TLL" + s2 + s2);
            terminatedReflection = L1 + ((R1 * L2 * (ep21 - Phase)) / (OneVector - R2 * (ep21 - Phase)));
            SetCalStandardModelData("TLL" + s1 + s1, terminatedReflection);
            //LL22
            terminatedReflection = R2 + ((R1 * L2 * (ep12 - Phase)) / (OneVector - L1 * (ep12 - Phase)));
            SetCalStandardModelData("TLL" + s2 + s2, terminatedReflection);
            //LLL11
            L1 = (DoubleComplexVector)GetCalStandardModel("TLLL" + s1 + s1);
            R1 = (DoubleComplexVector)GetCalStandardModel("TLLL" + s1 + s2);
            L2 = (DoubleComplexVector)GetCalStandardModel("TLLL" + s2 + s1);
            R2 = (DoubleComplexVector)GetCalStandardModel("TLLL" + s2 + s2);
            // The third set's four models are stored under the ASSUR keys before its 11 and 22
            // entries are replaced by terminated values.
            SetCalStandardModelData("ASSUR" + s1 + s1, L1);
            SetCalStandardModelData("ASSUR" + s1 + s2, R1);
            SetCalStandardModelData("ASSUR" + s2 + s1, L2);
            SetCalStandardModelData("ASSUR" + s2 + s2, R2);

            terminatedReflection = L1 + ((R1 * L2 * (ep21 - Phase)) / (OneVector - R2 * (ep21 - Phase)));
            SetCalStandardModelData("TLLL" + s1 + s1, terminatedReflection);
            //LLL22
            terminatedReflection = R2 + ((R1 * L2 * (ep12 - Phase)) / (OneVector - L1 * (ep12 - Phase)));
            SetCalStandardModelData("TLLL" + s2 + s2, terminatedReflection);
        }


        protected override void Perform1PCal(int port)
        {
            // This five-standard fit is the one the response path in Perform1P2PQuadCal uses.
            Perform1PLeastSquaresCal_5(port);
        }
        protected void Perform1PCal_8(int port, CalPort thisPort)
        {
            Perform1PLeastSquaresCal_8_Phase1(port, thisPort);
        }
        protected void Perform1PCal_Phase2(int port, CalPort thisPort)
        {
            // A nonzero AUTOWEIGHT turns on per-point weight ranking in the phase-2 fit;
            // initCommon sets it to 0.0.
            if (m_CustomHashTable["AUTOWEIGHT"] != 0.0)
            {
                Perform1PLeastSquaresCal_8_Phase2(port, true, thisPort);
            }
            else
            {
                Perform1PLeastSquaresCal_8_Phase2(port, false, thisPort);
            }
        }

        /// <summary>
        /// Fits three one-port terms per frequency point from five reflection standards (load,
        /// open, short and two more loads), each a raw reading m with a model value Γ.
        /// </summary>
        public void Perform1PLeastSquaresCal_5(int port)
        {
            FloatComplexVector L = null;
            FloatComplexVector O = null;
            FloatComplexVector S = null;
            FloatComplexVector LL = null;
            FloatComplexVector LLL = null;
            FloatComplexVector Ex = null;
            FloatComplexVector ETx = null;
            FloatComplexVector ETHx = null;
            FloatComplexMatrix weights = new FloatComplexMatrix(5, 3);
            FloatComplexVector sols = new FloatComplexVector(5);
            FloatComplexVector temp = new FloatComplexVector(3);
            FloatComplexVector ny = new FloatComplexVector(5);

            L = sData[L1];
            O = sData[O1];
            S = sData[S1];
            LL = sData[LL1];
            LLL = sData[LLL1];
            // Port 1 writes OCX slots 0, 1 and 2, and ports 2, 3 and 4 switch to the slots below.
            // Any other port value keeps port 1's data and slots, while the model keys still use
            // that number.
            Ex = OCX[0];
            ETx = OCX[1];
            ETHx = OCX[2];
            if (port == 2)
            {
                L = sData[L2];
                O = sData[O2];
                S = sData[S2];
                LL = sData[LL2];
                LLL = sData[LLL2];
                Ex = OCX[6];
                ETx = OCX[7];
                ETHx = OCX[8];
            }
            if (port == 3)
            {
                L = sData[L3];
                O = sData[O3];
                S = sData[S3];
                LL = sData[LL3];
                LLL = sData[LLL3];
                Ex = OCX[12];
                ETx = OCX[19];
                ETHx = OCX[17];
            }
            if (port == 4)
            {
                L = sData[L4];
                O = sData[O4];
                S = sData[S4];
                LL = sData[LL4];
                LLL = sData[LLL4];
                Ex = OCX[24];
                ETx = OCX[33];
                ETHx = OCX[31];
            }

            FloatComplexVector ADS = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ADO = GetCalStandardModel("O" + port.ToString());
            FloatComplexVector RLO = GetCalStandardModel("L" + port.ToString());
            FloatComplexVector RLO2 = GetCalStandardModel("LL" + port.ToString());
            FloatComplexVector RLO3 = GetCalStandardModel("LLL" + port.ToString());
            //LSQ for A terms
            for (int i = 0; i < NPoints; ++i)
            {
                // Each row rewrites m = (X0 − X2·Γ)/(1 − X1·Γ) as the linear equation X0 +
                // X1·(m·Γ) − X2·Γ = m. The columns are therefore 1, m·Γ and −Γ, and five rows
                // overdetermine three unknowns.
                sols[0] = L[i]; sols[1] = O[i]; sols[2] = S[i]; sols[3] = LL[i]; sols[4] = LLL[i];
                weights[0, 0] = (FloatComplex)1.0; weights[1, 0] = (FloatComplex)1.0; weights[2, 0] = (FloatComplex)1.0; weights[3, 0] = (FloatComplex)1.0; weights[4, 0] = (FloatComplex)1.0;
                weights[0, 1] = L[i] * RLO[i]; weights[1, 1] = O[i] * ADO[i]; weights[2, 1] = S[i] * ADS[i];
                weights[3, 1] = LL[i] * RLO2[i]; weights[4, 1] = LLL[i] * RLO3[i];
                weights[0, 2] = -RLO[i]; weights[1, 2] = -ADO[i]; weights[2, 2] = -ADS[i];
                weights[3, 2] = -RLO2[i]; weights[4, 2] = -RLO3[i];
                //Solve
                try { 
                FloatComplexLeastSquares leastsquares = new FloatComplexLeastSquares(weights, sols);
                // Ex takes X0 and ETx takes X1; ETHx = X1·X0 − X2, the product the bilinear form
                // leaves once X2 is split off. With X0 = 0.1, X1 = 0.05 and X2 = −0.895 it is
                // 0.005 + 0.895 = 0.9.
                Ex[i] = leastsquares.X[0];
                ETx[i] = leastsquares.X[1];
                ETHx[i] = (ETx[i] * Ex[i]) - leastsquares.X[2];
                }catch(Exception e)
                {
                    // On a failed solve, this point's Ex becomes the raw load reading, ETx and
                    // ETHx keep their prior values, and the exception is kept in exx; the loop
                    // goes on to the next point.
                    Ex[i] = L[i];
                    exx = e;
                }

            }
        }
        /// <summary>
        /// Eight-row version of the five-standard fit. It adds the same side's three
        /// adapter-terminated reflections as rows 5–7 and scales each row by a divisor from the
        /// W*_1 entries.
        /// </summary>
        public void Perform1PLeastSquaresCal_8_Phase1(int port,
            CalPort thisPort)
        {
            FloatVector myWeights;
            getWeightArray(1, out myWeights);
            
            string prt = "x";
            FloatComplexVector L = null;
            FloatComplexVector O = null;
            FloatComplexVector S = null;
            FloatComplexVector LL = null;
            FloatComplexVector LLL = null;
            FloatComplexVector TLP1 = null;
            FloatComplexVector TLLP1 = null;
            FloatComplexVector TLLLP1 = null;
            FloatComplexVector Ex = null;
            FloatComplexVector ETx = null;
            FloatComplexVector ETHx = null;
            FloatComplexMatrix weights = new FloatComplexMatrix(8, 3);
            FloatComplexVector sols = new FloatComplexVector(8);
            FloatComplexVector temp = new FloatComplexVector(3);
            FloatVector doods = new FloatVector(8);
            // doods holds the row divisors. Dividing both sides of a row leaves its equation
            // unchanged but scales its residual by 1/doods, so a divisor of 8 counts one eighth as
            // much as 1.
            doods[0] = myWeights[0];
            doods[1] = myWeights[1];
            doods[2] = myWeights[2];
            doods[3] = myWeights[3];
            doods[4] = myWeights[4];
            doods[5] = myWeights[5];
            doods[6] = myWeights[6];
            doods[7] = myWeights[7];

            L = sData[L1];
            O = sData[O1];
            S = sData[S1];
            LL = sData[LL1];
            LLL = sData[LLL1];
            // The adapter rows default to the x-side readings; the branches below move to the y
            // side when this port is the pair's higher-numbered port.
            TLP1 = sData[TLxx];
            TLLP1 = sData[TLLxx];
            TLLLP1 = sData[TLLLxx];
            Ex = OCX[0];
            ETx = OCX[1];
            ETHx = OCX[2];
            if (port == 2)
            {
                L = sData[L2];
                O = sData[O2];
                S = sData[S2];
                LL = sData[LL2];
                LLL = sData[LLL2];
                // Port 2 is the y side only in the 1–2 pair; in 2–3 and 2–4 it is the lower port
                // and keeps x.
                if (thisPort == CalPort.CalPort_12)
                {
                    TLP1 = sData[TLyy];
                    TLLP1 = sData[TLLyy];
                    TLLLP1 = sData[TLLLyy];
                    prt = "y";
                }
                Ex = OCX[6];
                ETx = OCX[7];
                ETHx = OCX[8];
            }
            else if (port == 3)
            {
                L = sData[L3];
                O = sData[O3];
                S = sData[S3];
                LL = sData[LL3];
                LLL = sData[LLL3];
                // Port 3 is the y side in 1–3 and 2–3 and the x side in 3–4.
                prt = "y";
                if (thisPort != CalPort.CalPort_34)
                {
                    TLP1 = sData[TLyy];
                    TLLP1 = sData[TLLyy];
                    TLLLP1 = sData[TLLLyy];
                }
                else
                {
                    prt = "x";
                }
                Ex = OCX[12];
                ETx = OCX[19];
                ETHx = OCX[17];
            }
            else if (port == 4)
            {
                L = sData[L4];
                O = sData[O4];
                S = sData[S4];
                LL = sData[LL4];
                LLL = sData[LLL4];
                // Port 4 is always the higher port, so it always takes y.
                prt = "y";
                TLP1 = sData[TLyy];
                TLLP1 = sData[TLLyy];
                TLLLP1 = sData[TLLLyy];
                Ex = OCX[24];
                ETx = OCX[33];
                ETHx = OCX[31];
            }

            // For the 1–2 pair, the adapter model keys use the port digit (TL11, TL22) instead of
            // letters.
            if (thisPort == CalPort.CalPort_12)
            {
                prt = port.ToString();
            }

            // The load, L or LL, with the larger summed raw magnitude over all points gets divisor
            // 2 and the other gets 1; a tie gives L the 2. For example, sums 0.5 and 3.0 give
            // doods[0] = 1 and doods[3] = 2. This overrides W1_1 and W4_1.
            double sumAbsL = NMathFunctions.Sum(NMathFunctions.Abs(L));
            double sumAbsLL = NMathFunctions.Sum(NMathFunctions.Abs(LL));
            if (sumAbsL < sumAbsLL)
            {
                doods[0] = 1.0f; doods[3] = 2.0f;
            }
            else
            {
                doods[0] = 2.0f; doods[3] = 1.0f;
            }

            FloatComplexVector ADS = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ADO = GetCalStandardModel("O" + port.ToString());
            FloatComplexVector RLO = GetCalStandardModel("L" + port.ToString());
            FloatComplexVector RLO2 = GetCalStandardModel("LL" + port.ToString());
            FloatComplexVector RLO3 = GetCalStandardModel("LLL" + port.ToString());
            // The adapter model keys repeat prt twice, for example TLxx, TLLyy or TL22.
            FloatComplexVector RL = GetCalStandardModel("TL" + prt.ToString() + prt.ToString());
            FloatComplexVector RL2 = GetCalStandardModel("TLL" + prt.ToString() + prt.ToString());
            FloatComplexVector RL3 = GetCalStandardModel("TLLL" + prt.ToString() + prt.ToString());

            //LSQ for A terms
            for (int i = 0; i < NPoints; ++i)
            {
                // The row form is the same as in the five-standard fit, with each row divided by
                // its doods entry; rows 5–7 pair the adapter readings with their models.
                sols[0] = L[i] / doods[0]; sols[1] = O[i] / doods[1]; sols[2] = S[i] / doods[2]; sols[3] = LL[i] / doods[3]; sols[4] = LLL[i] / doods[4];
                sols[5] = TLP1[i] / doods[5]; sols[6] = TLLP1[i] / doods[6]; sols[7] = TLLLP1[i] / doods[7];
                weights[0, 0] = (FloatComplex)(1.0f / doods[0]); weights[1, 0] = (FloatComplex)(1.0f / doods[1]); weights[2, 0] = (FloatComplex)(1.0f / doods[2]);
                weights[3, 0] = (FloatComplex)(1.0f / doods[3]); weights[4, 0] = (FloatComplex)(1.0f / doods[4]); weights[5, 0] = (FloatComplex)(1.0f / doods[5]);
                weights[6, 0] = (FloatComplex)(1.0f / doods[6]); weights[7, 0] = (FloatComplex)(1.0f / doods[7]);
                weights[0, 1] = L[i] * RLO[i] / doods[0]; weights[1, 1] = O[i] * ADO[i] / doods[1]; weights[2, 1] = S[i] * ADS[i] / doods[2];
                weights[3, 1] = LL[i] * RLO2[i] / doods[3]; weights[4, 1] = LLL[i] * RLO3[i] / doods[4]; weights[5, 1] = TLP1[i] * RL[i] / doods[5];
                weights[6, 1] = TLLP1[i] * RL2[i] / doods[6]; weights[7, 1] = TLLLP1[i] * RL3[i] / doods[7];
                weights[0, 2] = -RLO[i] / doods[0]; weights[1, 2] = -ADO[i] / doods[1]; weights[2, 2] = -ADS[i] / doods[2];
                weights[3, 2] = -RLO2[i] / doods[3]; weights[4, 2] = -RLO3[i] / doods[4]; weights[5, 2] = -RL[i] / doods[5];
                weights[6, 2] = -RL2[i] / doods[6]; weights[7, 2] = -RL3[i] / doods[7];
                try
                {
                    //Solve
                    FloatComplexLeastSquares leastsquares = new FloatComplexLeastSquares(weights, sols);
                    // The terms and the failure handling are the same as in
                    // Perform1PLeastSquaresCal_5.
                    Ex[i] = leastsquares.X[0];
                    ETx[i] = leastsquares.X[1];
                    ETHx[i] = (ETx[i] * Ex[i]) - leastsquares.X[2];
                }
                catch (Exception e)
                {
                    Ex[i] = L[i];
                    exx = e;
                }
            }
        }

        /// <summary>
        /// The same fit as phase 1 but with W*_2 divisors, run after UpdateLoadThrus has
        /// re-terminated the adapter models. With rankWeights set, the divisors are chosen again at
        /// each point.
        /// </summary>
        public void Perform1PLeastSquaresCal_8_Phase2(int port, bool rankWeights,
            CalPort thisPort)
        {
            FloatVector myWeights;
            getWeightArray(2, out myWeights);
            
            string prt = "x";
            FloatComplexVector L = null;
            FloatComplexVector O = null;
            FloatComplexVector S = null;
            FloatComplexVector LL = null;
            FloatComplexVector LLL = null;
            FloatComplexVector TLP1 = null;
            FloatComplexVector TLLP1 = null;
            FloatComplexVector TLLLP1 = null;
            FloatComplexVector Ex = null;
            FloatComplexVector ETx = null;
            FloatComplexVector ETHx = null;
            FloatComplexMatrix weights = new FloatComplexMatrix(8, 3);
            FloatComplexVector sols = new FloatComplexVector(8);
            FloatComplexVector temp = new FloatComplexVector(3);
            FloatVector doods = new FloatVector(8);
            doods[0] = myWeights[0];
            doods[1] = myWeights[1];
            doods[2] = myWeights[2];
            doods[3] = myWeights[3];
            doods[4] = myWeights[4];
            doods[5] = myWeights[5];
            doods[6] = myWeights[6];
            doods[7] = myWeights[7];

            L = sData[L1];
            O = sData[O1];
            S = sData[S1];
            LL = sData[LL1];
            LLL = sData[LLL1];
            TLP1 = sData[TLxx];
            TLLP1 = sData[TLLxx];
            TLLLP1 = sData[TLLLxx];
            Ex = OCX[0];
            ETx = OCX[1];
            ETHx = OCX[2];
            if (port == 2)
            {
                L = sData[L2];
                O = sData[O2];
                S = sData[S2];
                LL = sData[LL2];
                LLL = sData[LLL2];
                // Side selection for ports 2, 3 and 4 follows the same rules as in phase 1.
                if (thisPort == CalPort.CalPort_12)
                {
                    prt = "y";
                    TLP1 = sData[TLyy];
                    TLLP1 = sData[TLLyy];
                    TLLLP1 = sData[TLLLyy];
                }
                Ex = OCX[6];
                ETx = OCX[7];
                ETHx = OCX[8];
            }
            else if (port == 3)
            {
                L = sData[L3];
                O = sData[O3];
                S = sData[S3];
                LL = sData[LL3];
                LLL = sData[LLL3];
                prt = "y";
                if (thisPort != CalPort.CalPort_34)
                {
                    
                    TLP1 = sData[TLyy];
                    TLLP1 = sData[TLLyy];
                    TLLLP1 = sData[TLLLyy];
                }
                else
                {
                    prt = "x";
                }
                Ex = OCX[12];
                ETx = OCX[19];
                ETHx = OCX[17];
            }
            else if (port == 4)
            {
                L = sData[L4];
                O = sData[O4];
                S = sData[S4];
                LL = sData[LL4];
                LLL = sData[LLL4];
                prt = "y";
                TLP1 = sData[TLyy];
                TLLP1 = sData[TLLyy];
                TLLLP1 = sData[TLLLyy];
                Ex = OCX[24];
                ETx = OCX[33];
                ETHx = OCX[31];
            }

            if(thisPort == CalPort.CalPort_12)
            {
                prt = port.ToString();
            }

            double sumAbsL = NMathFunctions.Sum(NMathFunctions.Abs(L));
            double sumAbsLL = NMathFunctions.Sum(NMathFunctions.Abs(LL));
            // The load comparison matches phase 1 and overrides W1_2 and W4_2. When rankWeights is
            // on, getWeight_Phase2 replaces the whole vector at each point, including these two
            // entries.
            if (sumAbsL < sumAbsLL)
            {
                doods[0] = 1.0f; doods[3] = 2.0f;
            }
            else
            {
                doods[0] = 2.0f; doods[3] = 1.0f;
            }

            FloatComplexVector ADS = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ADO = GetCalStandardModel("O" + port.ToString());
            FloatComplexVector RLO = GetCalStandardModel("L" + port.ToString());
            FloatComplexVector RLO2 = GetCalStandardModel("LL" + port.ToString());
            FloatComplexVector RLO3 = GetCalStandardModel("LLL" + port.ToString());
            FloatComplexVector RL = GetCalStandardModel("TL" + prt.ToString() + prt.ToString());
            FloatComplexVector RL2 = GetCalStandardModel("TLL" + prt.ToString() + prt.ToString());
            FloatComplexVector RL3 = GetCalStandardModel("TLLL" + prt.ToString() + prt.ToString());

            //LSQ for A terms
            for (int i = 0; i < NPoints; ++i)
            {
                //SET WEIGHTS HERE

                if (rankWeights)
                {
                    // The ranking uses only the model values (three loads and three adapter
                    // reflections) and the point's frequency, not the raw readings.
                    getWeight_Phase2(RLO[i], RLO2[i], RLO3[i], RL[i], RL2[i], RL3[i], Freq[i], out doods);
                }

                sols[0] = L[i] / doods[0]; sols[1] = O[i] / doods[1]; sols[2] = S[i] / doods[2]; sols[3] = LL[i] / doods[3]; sols[4] = LLL[i] / doods[4];
                sols[5] = TLP1[i] / doods[5]; sols[6] = TLLP1[i] / doods[6]; sols[7] = TLLLP1[i] / doods[7];
                weights[0, 0] = (FloatComplex)(1.0f / doods[0]); weights[1, 0] = (FloatComplex)(1.0f / doods[1]); weights[2, 0] = (FloatComplex)(1.0f / doods[2]);
                weights[3, 0] = (FloatComplex)(1.0f / doods[3]); weights[4, 0] = (FloatComplex)(1.0f / doods[4]); weights[5, 0] = (FloatComplex)(1.0f / doods[5]);
                weights[6, 0] = (FloatComplex)(1.0f / doods[6]); weights[7, 0] = (FloatComplex)(1.0f / doods[7]);
                weights[0, 1] = L[i] * RLO[i] / doods[0]; weights[1, 1] = O[i] * ADO[i] / doods[1]; weights[2, 1] = S[i] * ADS[i] / doods[2];
                weights[3, 1] = LL[i] * RLO2[i] / doods[3]; weights[4, 1] = LLL[i] * RLO3[i] / doods[4]; weights[5, 1] = TLP1[i] * RL[i] / doods[5];
                weights[6, 1] = TLLP1[i] * RL2[i] / doods[6]; weights[7, 1] = TLLLP1[i] * RL3[i] / doods[7];
                weights[0, 2] = -RLO[i] / doods[0]; weights[1, 2] = -ADO[i] / doods[1]; weights[2, 2] = -ADS[i] / doods[2];
                weights[3, 2] = -RLO2[i] / doods[3]; weights[4, 2] = -RLO3[i] / doods[4]; weights[5, 2] = -RL[i] / doods[5];
                weights[6, 2] = -RL2[i] / doods[6]; weights[7, 2] = -RL3[i] / doods[7];
                try {
                    //Solve
                    FloatComplexLeastSquares leastsquares = new FloatComplexLeastSquares(weights, sols);
                    Ex[i] = leastsquares.X[0];
                    ETx[i] = leastsquares.X[1];
                    ETHx[i] = (ETx[i] * Ex[i]) - leastsquares.X[2];
                }catch(Exception e)
                {
                    Ex[i] = L[i];
                    exx = e;
                }
            }
        }

        /// <summary>
        /// Reads the eight row weights W1_n…W8_n for phase n as floats; any phase other than 1
        /// reads the _2 entries. initCommon adds all sixteen keys.
        /// </summary>
        private void getWeightArray(int phase, out FloatVector myWeights)
        {
            myWeights = new FloatVector(8);
            string myWeight = "";
            if (phase == 1)
            {
                for (int i = 1; i < 9; i++)
                {
                    myWeight = "W" + i.ToString() + "_1";
                    myWeights[i - 1] = Convert.ToSingle(m_CustomHashTable[myWeight]);
                }
            }
            else
            {
                for (int i = 1; i < 9; i++)
                {
                    myWeight = "W" + i.ToString() + "_2";
                    myWeights[i - 1] = Convert.ToSingle(m_CustomHashTable[myWeight]);
                }
            }
        }

        /// <summary>
        /// Chooses the phase-2 row divisors for one point: every row starts at W8_2, and three rows
        /// chosen by spread among the model values get W1_2. With the defaults, the chosen rows use
        /// 2 and the rest 8, so the chosen rows weigh four times as much.
        /// </summary>
        private void getWeight_Phase2(FloatComplex fc1, FloatComplex fc2, 
                      FloatComplex fc3, FloatComplex fc4, FloatComplex fc5, FloatComplex fc6,double freqx, out FloatVector U)
        {
            FloatComplexVector fcv = new FloatComplexVector(6);
            FloatVector tempList;
            getWeightArray(2, out tempList);
            
            U = new FloatVector(8,tempList[7]);
            // Below 10e9, which is 1e10, rows 0–4 get W1_2 and only the three adapter rows keep
            // W8_2; no ranking is done.
            if (freqx < 10e9)
            {
                U[0] = U[1] = U[2] = U[3] = U[4] = tempList[0];
                return;
            }
            // fcv[0..5] hold the load, second load, third load and three adapter model values,
            // which map to rows 0, 3, 4, 5, 6 and 7.
            fcv[0] = fc1;
            fcv[1] = fc2;
            fcv[2] = fc3;
            fcv[3] = fc4;
            fcv[4] = fc5;
            fcv[5] = fc6;
          
            //Weights 2 and 3
            U[1] =  tempList[0];
            U[2] =  tempList[0];
            int i, j, k;
            int max1 = 0, max2 = 0, max3 = 0;
            float maxResult = 0.0f;
            // Tries each of the 20 triples i < j < k of the six values and scores the product of
            // their three pairwise distances. Each adapter value (index 3, 4 or 5) in a triple
            // multiplies the score by 0.1.
            for (i = 0; i < 4; ++i)
            {
                for (j = i + 1; j < 5; ++j)
                {
                    for (k = j + 1; k < 6; ++k)
                    {
                        float wi = 1.0f;
                        float wj = 1.0f;
                        float wk = 1.0f;
                        if (i == 3 || j == 3 || k == 3)
                        {
                            wi = 0.1f;
                        }
                        if (i == 4 || j == 4 || k == 4)
                        {
                            wj = 0.1f;
                        }
                        if (i == 5 || j == 5 || k == 5)
                        {
                            wk = 0.1f;
                        }
                        float d1 = NMathFunctions.Abs(fcv[i] - fcv[k]);
                        float d2 = NMathFunctions.Abs(fcv[j] - fcv[k]);
                        float d3 = NMathFunctions.Abs(fcv[i] - fcv[j]);
                        float result = d1 * d2 * d3 * wi * wj * wk;
                        // The strict > keeps the first triple on a tie; if every score is 0, the
                        // choice stays 0, 0, 0.
                        if (result > maxResult)
                        {
                            max1 = i;
                            max2 = j;
                            max3 = k;
                            maxResult = result;
                        }
                    }
                }
            }
            // Value index 0 maps to row 0 and index n ≥ 1 to row n + 2; max2 and max3 are never 0.
            // For example, load values 0, 0.5 and −0.5 score 0.5 × 1 × 0.5 = 0.25 and give rows 0,
            // 3 and 4 W1_2. With all scores 0, rows 0–2 get W1_2 and rows 3–7 keep W8_2.
            if (max1 == 0)
            {
                U[0] = tempList[0];
            }
            else
            {
                U[max1+2] = tempList[0];
            }
            U[max2 + 2] = tempList[0];
            U[max3 + 2] = tempList[0];
        }

        /// <summary>
        /// A plain read and write of m_errorModel.
        /// </summary>
        public override CalType ErrorModel
        {
            get
            {
                return m_errorModel;
            }
            set
            {
                m_errorModel = value;
            }
        }
    }

}
