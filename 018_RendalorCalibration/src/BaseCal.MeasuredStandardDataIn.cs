/*
 * Files the current sweep's S-parameter buffers for one measured calibration standard under string
 * keys, and keeps the per-path calibration bookkeeping in step. DataIn(standard, port) refreshes
 * the shared S11r..S44r fields and, when calMethod is RESPONSE_2, runs top-shelf interpolation on
 * the path's 2x2 block. It then picks one of three key schemes from the standard: short fixed keys
 * such as "O1", "T13" or "TLxx"; keys built from the enum member name plus "Path" and the
 * converted port; or the member name plus "Port" and the converted port. Each value is passed to
 * the two-argument DataIn overload, and many are also passed to writeStandard under the same key.
 * Several cases repoint the S fields at the channel's RecipOrthoData or S21_MX buffers, and they
 * update addThru, addPortMethod, myTrueThru, myInternalReciprocal, UseTrueThru and calMethod. The
 * reflection response cal at the end reads the fields as the chosen case left them.
 */
namespace Rendalor.Calibration
{
#region using Directives

using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using DutSetup = AC_MiddleTierPublic.MTEnum.DutSetup;

#endregion
	
    public partial class BaseCal
    {
        #region variables

        #region constructor variables

        #endregion

        #region public variables

        #endregion

        #region private variables

        #endregion

        #region internal variables

        #endregion

        #region protected variables

        #endregion variables

        #endregion

        #region public functions

        /// <summary>
        /// Stores one measured calibration standard for one port or path. It first refreshes the
        /// S-parameter buffers, then optionally interpolates them, then saves them under keys built
        /// from the standard and the port. The case for each standard may also update the thru
        /// bookkeeping, the per-port method and calMethod. Any exception at any step is replaced by
        /// a CalException with a fixed message, so the original exception type and message do not
        /// reach the caller.
        /// </summary>
        private void DataIn
            (
            MTEnum.CalMeasurementType myStandard, 
            MTEnum.CalPort myPort 
            )
        {
            // The whole body sits in one try block, so a failure in the buffer setup, the
            // interpolation, the storage or the reflection response cal all surface as the same
            // CalException.
            try
            {
                // This must run first. Every branch below reads the S11r..S44r fields, and the
                // interpolation changes them in place, so they have to hold this sweep's data
                // before anything else touches them.
                setupData_2();

                // These lists are only created and filled on the RESPONSE_2 path. No other code in
                // this method reads them.
                List<int> oldIndices;
                // C# definite assignment accepts these unassigned locals because every read of
                // oldIndices and newIndices sits inside the RESPONSE_2 block that assigns them
                // first. Moving a use of either list outside that block would need an initial
                // value here.
                List<int> newIndices;

                //TopShelf interpolation
                if (calMethod == MTEnum.CalMethod.RESPONSE_2)
                {
                    // The capacity is only a size hint. checkTopShelf fills both lists, and
                    // interp_TopShelf reads them in pairs, so the two lists must stay the same
                    // length and in the same order.
                    oldIndices = new List<int>(NPoints);
                    // If NPoints is negative, the List<int> constructor throws
                    // ArgumentOutOfRangeException, and the catch at the end turns it into the
                    // fixed CalException. With NPoints of 0 both lists start empty and simply grow
                    // as checkTopShelf adds entries.
                    newIndices = new List<int>(NPoints);

                    //Is TopShelf interp turned on?
                    AC_Interp_Check = checkTopShelf(Freq, oldIndices, newIndices);

                    // On a four-port system the path picks which 2x2 block of S-parameters is
                    // interpolated. For example, ET31 takes S11, S13, S31 and S33. Ports that are
                    // not in this chain, such as the single ports ME1 to ME4, are left as
                    // measured.
                    if (NPorts == 4)
                    {
                        // AC_Interp_Check is stored on the instance, so a later reader sees the
                        // result of this call's checkTopShelf.
                        if (AC_Interp_Check)
                        {
                            // The port tests run in order and at most one interp_TopShelf call is
                            // made. Every call has the same shape: the frequency axis, the two
                            // paired index lists, then the block's four fields in xx, xy, yx, yy
                            // order. For example, EX23 passes S22r, S23r, S32r, S33r and EX14
                            // passes S33r, S34r, S43r, S44r. A port not listed here, such as ME2,
                            // keeps its measured data even when AC_Interp_Check is true.
                            if (myPort == MTEnum.CalPort.ED3)
                                interp_TopShelf(Freq, oldIndices, newIndices, S11r, S12r, S21r, S22r);
                            else if (myPort == MTEnum.CalPort.ET31)
                                interp_TopShelf(Freq, oldIndices, newIndices, S11r, S13r, S31r, S33r);
                            else if (myPort == MTEnum.CalPort.ET32)
                                interp_TopShelf(Freq, oldIndices, newIndices, S11r, S14r, S41r, S44r);
                            else if (myPort == MTEnum.CalPort.EX23)
                                interp_TopShelf(Freq, oldIndices, newIndices, S22r, S23r, S32r, S33r);
                            else if (myPort == MTEnum.CalPort.ED4)
                                interp_TopShelf(Freq, oldIndices, newIndices, S22r, S24r, S42r, S44r);
                            else if (myPort == MTEnum.CalPort.EX14)
                                interp_TopShelf(Freq, oldIndices, newIndices, S33r, S34r, S43r, S44r);
                        }
                    }
                    else
                    {
                        // Any port count other than four uses the 1-2 block, whatever myPort is.
                        if (AC_Interp_Check)
                        {
                            // When calMethod is not RESPONSE_2, nothing in this method writes
                            // AC_Interp_Check, so it keeps the value from an earlier call. With a
                            // port count of two, a single-port call such as ME2 still interpolates
                            // all four 1-2 fields, so S11r, S12r and S21r can change as well as
                            // the S22r it will store.
                            interp_TopShelf(Freq, oldIndices, newIndices, S11r, S12r, S21r, S22r);
                        }
                    }
                }

                // updatedList is declared here but only the EP4S case assigns and uses it.
                List<double> updatedList;
                // Each case maps a standard and a port to the buffers and key names that the later
                // calculation expects. The key strings are how stored data is found again, so
                // renaming one breaks whatever reads it. A port that no inner case lists falls
                // through and stores nothing.
                switch (myStandard)
                {
                    // Single-port reflection standards use the diagonal term of their own port, so
                    // ME1 pairs with S11 and ME4 with S44. The key is the standard letter followed
                    // by the port number.
                    case MTEnum.CalMeasurementType.Open:
                        // Only the four single ports ME1 to ME4 have cases here. An Open request
                        // on a two-port path such as ED3 matches nothing, so no key is stored or
                        // written. Control still goes on past the outer switch to the ErrorModel
                        // check and the reflection response cal.
                        switch (myPort)
                        {
                            // DataIn stores the buffer in memory and writeStandard records the
                            // same buffer. The two calls share one key, so they must stay in step
                            // if a key is renamed.
                            case MTEnum.CalPort.ME1: DataIn("O1", S11r); writeStandard("O1", S11r); break;
                            // Each inner case is self-contained and ends in break, so the order of
                            // the four port cases does not matter. What matters is that the digit
                            // in the key, the port enum and the diagonal field all name the same
                            // port, as "O2", ME2 and S22r do here.
                            case MTEnum.CalPort.ME2: DataIn("O2", S22r); writeStandard("O2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("O3", S33r); writeStandard("O3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("O4", S44r); writeStandard("O4", S44r); break;
                        }
                        // This break leaves the outer switch. C# rejects a non-empty case section
                        // that runs on into the next label, so leaving it out would not compile
                        // rather than fall into Short.
                        break;
                    // Short keeps the same port-to-diagonal pairing as Open, with the letter "S"
                    // in place of "O". For example, a Short measured on ME3 stores S33r as "S3"
                    // and writes the same key to writeStandard.
                    case MTEnum.CalMeasurementType.Short:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("S1", S11r); writeStandard("S1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("S2", S22r); writeStandard("S2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("S3", S33r); writeStandard("S3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("S4", S44r); writeStandard("S4", S44r); break;
                        }
                        break;
                    // DelayShort uses the "SS" prefix and SOLT3_DelayShort uses "SSS". The number
                    // of S's is the only thing that keeps their keys apart from plain Short ("S").
                    case MTEnum.CalMeasurementType.DelayShort:
                        switch (myPort)
                        {
                            // Example: DelayShort on ME1 stores S11r as "SS1". A plain Short on
                            // ME1 gives "S1" and SOLT3_DelayShort gives "SSS1", so the three
                            // single-port short families on port 1 stay three separate entries.
                            case MTEnum.CalPort.ME1: DataIn("SS1", S11r); writeStandard("SS1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("SS2", S22r); writeStandard("SS2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("SS3", S33r); writeStandard("SS3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("SS4", S44r); writeStandard("SS4", S44r); break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.SOLT3_DelayShort:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("SSS1", S11r); writeStandard("SSS1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("SSS2", S22r); writeStandard("SSS2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("SSS3", S33r); writeStandard("SSS3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("SSS4", S44r); writeStandard("SSS4", S44r); break;
                        }
                        break;
                    // In the Load keys the "L" prefix followed by a port digit only. Line-type
                    // standards further down use "LL", "LLL" and "L<n>S<m>" keys, so the digit
                    // position matters.
                    case MTEnum.CalMeasurementType.Load:
                        // Like the other single-port families, Load ignores the two-port paths. A
                        // Load passed with ET31 stores nothing, and it does not change the thru,
                        // method or true-thru bookkeeping.
                        switch (myPort)
                        {
                            // Load on ME1 stores S11r as "L1". The line-standard cases further
                            // down key port 1 as "L1S1" to "L1S6", which share the same first two
                            // characters, so only the full key keeps a Load entry apart from them.
                            case MTEnum.CalPort.ME1: DataIn("L1", S11r); writeStandard("L1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2", S22r); writeStandard("L2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3", S33r); writeStandard("L3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4", S44r); writeStandard("L4", S44r); break;                                
                        }
                        break;
                    // EP4S only does something when the requested port is the current cal port,
                    // m_calPort. For any other port nothing is stored and UseTrueThru keeps its
                    // old value.
                    case MTEnum.CalMeasurementType.EP4S:
                        // m_calPort is compared with the port passed in, not with ErrorModel. When
                        // both match, the branch that runs is chosen only by ErrorModel, and the
                        // port decides nothing further, so the same call with a different
                        // ErrorModel stores a different set of keys.
                        if (myPort == m_calPort)
                        {
                            // A fresh list is used each time so that LoadCurrFreqList fills it
                            // only with the current sweep's frequencies.
                            updatedList = new List<double>();

                            // The active ErrorModel, not myPort, decides which buffers are stored.
                            // Each model below writes the isolation term under the same key
                            // "BX_1", so only the model tells apart what that key holds.
                            if (ErrorModel == MTEnum.CalType.EX32)
                            {
                                //Updates the global freq points with the current freq points
                                //Only done to the first path
                                LoadCurrFreqList(ref updatedList);
                                // Under EX32 the current frequency list is recorded against ME1.
                                // The EX13 branch records it against ME2 instead.
                                CalFreqDataIn(MTEnum.CalPort.ME1, updatedList);
                                //Port 1 match
                                DataIn("TXXP1", S11r);
                                // In this branch S11r is not repointed before it is stored, so
                                // "TXXP1" holds the S11 data from the start of the call, after any
                                // top-shelf interpolation applied to it.
                                writeStandard("TXXP1", S11r);
                                // The second-port match term is stored only when the mixer match
                                // settings ask for true source match. Otherwise "TYYP1" is not
                                // written by this call.
                                if (ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                                {
                                    // UseTrueSourceMatch is read through
                                    // ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet. If any
                                    // link in that chain is null, the access throws
                                    // NullReferenceException, and the catch reports it as the
                                    // fixed CalException after "TXXP1" has already been stored.
                                    DataIn("TYYP1", S22r);
                                    writeStandard("TYYP1", S22r);
                                }
                                //Isolation
                                //Only one S21 needed because using path2 data only
                                S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21_MX].DataBuffer;
                                // S21r is reassigned to the S21_MX table buffer before it is
                                // stored, so "BX_1" does not hold the S21r that entered this case.
                                // The field keeps the new reference for the rest of the call,
                                // including any reflection response cal, and after the method
                                // returns until other code reassigns it.
                                DataIn("BX_1", S21r);
                                writeStandard("BX_1", S21r);
                            }
                            else if (ErrorModel == MTEnum.CalType.EX13)
                            {
                                //Updates the global freq points with the current freq points
                                //Only done to the first path
                                LoadCurrFreqList(ref updatedList);
                                // EX13 mirrors EX32 with the roles of the ports swapped: the
                                // frequency list goes against ME2, the match comes from S22 and
                                // the optional true-source term from S11.
                                CalFreqDataIn(MTEnum.CalPort.ME2, updatedList);
                                //reverse Port 2 match
                                DataIn("TXXP2", S22r);
                                // EX13 stores the reverse match from S22r as "TXXP2". When true
                                // source match is on, it stores S11r as "TYYP2", the reverse of
                                // EX32, which stores S22r as "TYYP1".
                                writeStandard("TXXP2", S22r);
                                if (ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                                {
                                    DataIn("TYYP2", S11r);
                                    writeStandard("TYYP2", S11r);
                                }
                                // isolation
                                // Only one S12 needed because using path2 data only
                                S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21_MX].DataBuffer;
                                // Here the S21_MX buffer is assigned to S12r, not S21r. After this
                                // branch S12r and the stored "BX_1" refer to the same table
                                // buffer, while S21r still holds what it held before.
                                DataIn("BX_1", S12r);
                                writeStandard("BX_1", S12r);
                            }
                            else if (ErrorModel == MTEnum.CalType.EX23)
                            {
                                //S21 is all that's needed
                                S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21_MX].DataBuffer;
                                // EX23 does not call LoadCurrFreqList or CalFreqDataIn and stores
                                // no match terms. Only "BX_1" is passed to DataIn and
                                // writeStandard, so no frequency list is recorded on this path.
                                DataIn("BX_1", S21r);
                                writeStandard("BX_1", S21r);
                            }
                            else if (ErrorModel == MTEnum.CalType.ED4)
                            {
                                //S12 is all that's needed
                                S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21_MX].DataBuffer;
                                // ED4 follows the EX23 pattern but puts the S21_MX buffer in S12r,
                                // as EX13 does. The key "BX_1" is the same in all four models.
                                DataIn("BX_1", S12r);
                                writeStandard("BX_1", S12r);
                            }
                            // This is cleared for every EP4S on the cal port, including an
                            // ErrorModel that matched none of the branches above.
                            UseTrueThru = false;
                        }
                        break;
                    // ET41 and ET24 are single-port standards keyed "LL<n>" and "LLL<n>". Their
                    // keys sit next to the Load "L<n>" keys and differ only by the number of L's.
                    case MTEnum.CalMeasurementType.ET41:
                        // ET41 on ME4 stores S44r as "LL4". Like the other single-port families,
                        // it has no cases for the two-port paths and touches no thru or method
                        // state.
                        switch(myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("LL1", S11r); writeStandard("LL1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("LL2", S22r); writeStandard("LL2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("LL3", S33r); writeStandard("LL3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("LL4", S44r); writeStandard("LL4", S44r); break;
                        }
                        break;
                    // ET24 adds a third L, so ME2 stores S22r as "LLL2". That key differs from
                    // ET41's "LL2" and Load's "L2" only by the count of L's.
                    case MTEnum.CalMeasurementType.ET24:
                        switch(myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("LLL1", S11r); writeStandard("LLL1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("LLL2", S22r); writeStandard("LLL2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("LLL3", S33r); writeStandard("LLL3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("LLL4", S44r); writeStandard("LLL4", S44r); break;
                        }
                        break;
                    // A thru is registered with addThru and marks the path as SOLT before its data
                    // is stored.
                    case MTEnum.CalMeasurementType.Thru:
                        // addThru comes before addPortMethod. Keep this order when adding cases,
                        // because the same order is used for the internal reciprocal thru below.
                        addThru(myPort);
                        // Both calls run before the inner switch and take myPort as given. A Thru
                        // sent with a single port such as ME1 is therefore registered with addThru
                        // and marked SOLT, even though no inner case matches ME1 and nothing is
                        // stored for it.
                        addPortMethod(myPort, MTEnum.CalMethod.SOLT);
                        switch (myPort)
                        {
                            // Each path stores its two-port block. ED3 uses plain "T11".."T22".
                            // The other paths use "T" plus the port pair, with a suffix for each
                            // reflection term, for example "T1311" and "T1333" for ports 1 and 3.
                            case MTEnum.CalPort.ED3:
                                // All four DataIn calls come before the four writeStandard calls.
                                // Nothing in between reassigns a field, so each key gets the same
                                // buffer in both places. Any future repointing must go after the
                                // last writeStandard, or the two records would differ.
                                DataIn("T11", S11r);
                                DataIn("T12", S12r);
                                DataIn("T21", S21r);
                                DataIn("T22", S22r);
                                writeStandard("T11", S11r);
                                writeStandard("T12", S12r);
                                writeStandard("T21", S21r);
                                writeStandard("T22", S22r);
                                // A plain Thru is not a true thru. Both the global flag and the
                                // per-path entry are cleared, so the last standard measured on a
                                // path decides its entry.
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.ED3] = false;
                                break;
                            case MTEnum.CalPort.ET31:
                                DataIn("T1311", S11r);
                                DataIn("T13", S13r);
                                DataIn("T31", S31r);
                                DataIn("T1333", S33r);
                                writeStandard("T1311", S11r);
                                writeStandard("T13", S13r);
                                writeStandard("T31", S31r);
                                writeStandard("T1333", S33r);
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.ET31] = false;
                                break;
                            case MTEnum.CalPort.ET32:
                                DataIn("T1411", S11r);
                                DataIn("T14", S14r);
                                DataIn("T41", S41r);
                                DataIn("T1444", S44r);
                                writeStandard("T1411", S11r);
                                writeStandard("T14", S14r);
                                writeStandard("T41", S41r);
                                writeStandard("T1444", S44r);
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.ET32] = false;
                                break;
                            // EX23 starts from port 2, so its reflection keys are "T2322" for S22r
                            // and "T2333" for S33r. Its transmission keys "T23" and "T32" keep the
                            // plain two-digit form.
                            case MTEnum.CalPort.EX23:
                                DataIn("T2322", S22r);
                                DataIn("T23", S23r);
                                DataIn("T32", S32r);
                                DataIn("T2333", S33r);
                                writeStandard("T2322", S22r);
                                writeStandard("T23", S23r);
                                writeStandard("T32", S32r);
                                writeStandard("T2333", S33r);
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.EX23] = false;
                                break;
                            case MTEnum.CalPort.ED4:
                                DataIn("T2422", S22r);
                                DataIn("T24", S24r);
                                DataIn("T42", S42r);
                                DataIn("T2444", S44r);
                                writeStandard("T2422", S22r);
                                writeStandard("T24", S24r);
                                writeStandard("T42", S42r);
                                writeStandard("T2444", S44r);
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.ED4] = false;
                                break;
                            case MTEnum.CalPort.EX14:
                                DataIn("T3433", S33r);
                                DataIn("T34", S34r);
                                DataIn("T43", S43r);
                                DataIn("T3444", S44r);
                                writeStandard("T3433", S33r);
                                writeStandard("T34", S34r);
                                writeStandard("T43", S43r);
                                writeStandard("T3444", S44r);
                                UseTrueThru = false;
                                myTrueThru[MTEnum.CalPort.EX14] = false;
                                break;
                        }
                        // A Thru leaves the S fields unchanged, so the reflection response cal
                        // that may follow reads the same measured, possibly interpolated, buffers
                        // that were just stored.
                        break;
                    // EP4L stores under the same "ASSUR" keys whichever port is given, always from
                    // the 1-2 block.
                    case MTEnum.CalMeasurementType.EP4L:
                        if (myPort == MTEnum.CalPort.ED3)
                        {
                            // No other case in this method writes an "ASSUR" key, so these four
                            // entries only ever come from EP4L. Because the keys carry no path, a
                            // later EP4L call on any port is stored under the same four names.
                            DataIn("ASSUR11", S11r);
                            DataIn("ASSUR12", S12r);
                            DataIn("ASSUR21", S21r);
                            DataIn("ASSUR22", S22r);
                            writeStandard("ASSUR11", S11r);
                            writeStandard("ASSUR12", S12r);
                            writeStandard("ASSUR21", S21r);
                            writeStandard("ASSUR22", S22r);
                        }
                        else
                        {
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
                    // ET44 writes exactly the same keys as Thru, so by key alone the stored data
                    // of the two cannot be told apart. The true-thru flags set below are what
                    // distinguishes them.
                    case MTEnum.CalMeasurementType.ET44:
                        // Unlike Thru, ET44 does not call addThru. It only sets the path method to
                        // SOLT.
                        addPortMethod(myPort, MTEnum.CalMethod.SOLT);
                        // As with Thru, a single port such as ME2 matches no inner case. ET44 on
                        // ME2 still marks ME2 as SOLT but leaves UseTrueThru and the myTrueThru
                        // entries unchanged.
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                DataIn("T11", S11r);
                                DataIn("T12", S12r);
                                DataIn("T21", S21r);
                                DataIn("T22", S22r);
                                writeStandard("T11", S11r);
                                writeStandard("T12", S12r);
                                writeStandard("T21", S21r);
                                writeStandard("T22", S22r);
                                // The global UseTrueThru follows the most recent thru-type
                                // standard, while myTrueThru keeps the value for each path
                                // separately.
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.ED3] = true;
                                break;
                            // Worked trace: a Thru on ED3 followed by an ET44 on ET31 leaves
                            // UseTrueThru true, myTrueThru[ED3] false and myTrueThru[ET31] true.
                            // The keys "T11".."T22" keep the Thru buffers and "T1311".."T1333"
                            // keep the ET44 buffers.
                            case MTEnum.CalPort.ET31:
                                DataIn("T1311", S11r);
                                DataIn("T13", S13r);
                                DataIn("T31", S31r);
                                DataIn("T1333", S33r);
                                writeStandard("T1311", S11r);
                                writeStandard("T13", S13r);
                                writeStandard("T31", S31r);
                                writeStandard("T1333", S33r);
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.ET31] = true;
                                break;
                            case MTEnum.CalPort.ET32:
                                DataIn("T1411", S11r);
                                DataIn("T14", S14r);
                                DataIn("T41", S41r);
                                DataIn("T1444", S44r);
                                writeStandard("T1411", S11r);
                                writeStandard("T14", S14r);
                                writeStandard("T41", S41r);
                                writeStandard("T1444", S44r);
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.ET32] = true;
                                break;
                            case MTEnum.CalPort.EX23:
                                DataIn("T2322", S22r);
                                DataIn("T23", S23r);
                                DataIn("T32", S32r);
                                DataIn("T2333", S33r);
                                writeStandard("T2322", S22r);
                                writeStandard("T23", S23r);
                                writeStandard("T32", S32r);
                                writeStandard("T2333", S33r);
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.EX23] = true;
                                break;
                            case MTEnum.CalPort.ED4:
                                DataIn("T2422", S22r);
                                DataIn("T24", S24r);
                                DataIn("T42", S42r);
                                DataIn("T2444", S44r);
                                writeStandard("T2422", S22r);
                                writeStandard("T24", S24r);
                                writeStandard("T42", S42r);
                                writeStandard("T2444", S44r);
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.ED4] = true;
                                break;
                            case MTEnum.CalPort.EX14:
                                DataIn("T3433", S33r);
                                DataIn("T34", S34r);
                                DataIn("T43", S43r);
                                DataIn("T3444", S44r);
                                writeStandard("T3433", S33r);
                                writeStandard("T34", S34r);
                                writeStandard("T43", S43r);
                                writeStandard("T3444", S44r);
                                UseTrueThru = true;
                                myTrueThru[MTEnum.CalPort.EX14] = true;
                                break;
                        }
                        break;
                    // ED3 gets its own "TL11".."TL22" keys. Every other path uses the shared
                    // "TLxx/TLxy/TLyx/TLyy" keys, so storing a second path under ET42 uses the
                    // same names as the first.
                    case MTEnum.CalMeasurementType.ET42:
                        if (myPort == MTEnum.CalPort.ED3)
                        {
                            // On ED3 the key digits are the S-parameter indices, so S12r becomes
                            // "TL12" and S21r becomes "TL21". Only ED3 has port digits in its ET42
                            // keys.
                            DataIn("TL11", S11r);
                            DataIn("TL12", S12r);
                            DataIn("TL21", S21r);
                            DataIn("TL22", S22r);
                            writeStandard("TL11", S11r);
                            writeStandard("TL12", S12r);
                            writeStandard("TL21", S21r);
                            writeStandard("TL22", S22r);
                        }
                        else if (myPort == MTEnum.CalPort.ET31)
                        {
                            // For the shared keys, x is the lower-numbered port of the path and y
                            // the higher one. For example, ET32 maps xx to S11, xy to S14, yx to
                            // S41 and yy to S44.
                            DataIn("TLxx", S11r);
                            DataIn("TLxy", S13r);
                            DataIn("TLyx", S31r);
                            DataIn("TLyy", S33r);
                            writeStandard("TLxx", S11r);
                            writeStandard("TLxy", S13r);
                            writeStandard("TLyx", S31r);
                            writeStandard("TLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ET32)
                        {
                            DataIn("TLxx", S11r);
                            DataIn("TLxy", S14r);
                            DataIn("TLyx", S41r);
                            DataIn("TLyy", S44r);
                            writeStandard("TLxx", S11r);
                            writeStandard("TLxy", S14r);
                            writeStandard("TLyx", S41r);
                            writeStandard("TLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX23)
                        {
                            // EX23 starts at port 2, so "TLxx" takes S22r, "TLxy" S23r, "TLyx"
                            // S32r and "TLyy" S33r. The ET42 cases for ED4 and EX14 follow the
                            // same lower-port-first rule.
                            DataIn("TLxx", S22r);
                            DataIn("TLxy", S23r);
                            DataIn("TLyx", S32r);
                            DataIn("TLyy", S33r);
                            writeStandard("TLxx", S22r);
                            writeStandard("TLxy", S23r);
                            writeStandard("TLyx", S32r);
                            writeStandard("TLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ED4)
                        {
                            DataIn("TLxx", S22r);
                            DataIn("TLxy", S24r);
                            DataIn("TLyx", S42r);
                            DataIn("TLyy", S44r);
                            writeStandard("TLxx", S22r);
                            writeStandard("TLxy", S24r);
                            writeStandard("TLyx", S42r);
                            writeStandard("TLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX14)
                        {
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
                    // ET34 follows the ET42 layout with a "TLL" prefix. ET43 uses "TLLL". The
                    // prefix length is the only thing that separates the three line standards.
                    case MTEnum.CalMeasurementType.ET34:
                        // ET34 keeps the ET42 layout exactly: ED3 uses port digits and every other
                        // path uses the shared xx, xy, yx, yy suffixes, now after "TLL".
                        if (myPort == MTEnum.CalPort.ED3)
                        {
                            DataIn("TLL11", S11r);
                            DataIn("TLL12", S12r);
                            DataIn("TLL21", S21r);
                            DataIn("TLL22", S22r);
                            writeStandard("TLL11", S11r);
                            writeStandard("TLL12", S12r);
                            writeStandard("TLL21", S21r);
                            writeStandard("TLL22", S22r);
                        }
                        else if (myPort == MTEnum.CalPort.ET31)
                        {
                            DataIn("TLLxx", S11r);
                            DataIn("TLLxy", S13r);
                            DataIn("TLLyx", S31r);
                            DataIn("TLLyy", S33r);
                            writeStandard("TLLxx", S11r);
                            writeStandard("TLLxy", S13r);
                            writeStandard("TLLyx", S31r);
                            writeStandard("TLLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ET32)
                        {
                            DataIn("TLLxx", S11r);
                            DataIn("TLLxy", S14r);
                            DataIn("TLLyx", S41r);
                            DataIn("TLLyy", S44r);
                            writeStandard("TLLxx", S11r);
                            writeStandard("TLLxy", S14r);
                            writeStandard("TLLyx", S41r);
                            writeStandard("TLLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX23)
                        {
                            DataIn("TLLxx", S22r);
                            DataIn("TLLxy", S23r);
                            DataIn("TLLyx", S32r);
                            DataIn("TLLyy", S33r);
                            writeStandard("TLLxx", S22r);
                            writeStandard("TLLxy", S23r);
                            writeStandard("TLLyx", S32r);
                            writeStandard("TLLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ED4)
                        {
                            DataIn("TLLxx", S22r);
                            DataIn("TLLxy", S24r);
                            DataIn("TLLyx", S42r);
                            DataIn("TLLyy", S44r);
                            writeStandard("TLLxx", S22r);
                            writeStandard("TLLxy", S24r);
                            writeStandard("TLLyx", S42r);
                            writeStandard("TLLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX14)
                        {
                            // Example: ET34 on EX14 stores S33r as "TLLxx", S34r as "TLLxy", S43r
                            // as "TLLyx" and S44r as "TLLyy". Nothing in these keys records that
                            // they came from ports 3 and 4.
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
                    case MTEnum.CalMeasurementType.ET43:
                        // ET43 on ED3 stores "TLLL11" to "TLLL22" from the 1-2 block. The other
                        // paths use "TLLLxx" to "TLLLyy", so the three line standards differ only
                        // by the count of L's after the T.
                        if (myPort == MTEnum.CalPort.ED3)
                        {
                            DataIn("TLLL11", S11r);
                            DataIn("TLLL12", S12r);
                            DataIn("TLLL21", S21r);
                            DataIn("TLLL22", S22r);
                            writeStandard("TLLL11", S11r);
                            writeStandard("TLLL12", S12r);
                            writeStandard("TLLL21", S21r);
                            writeStandard("TLLL22", S22r);
                        }
                        else if (myPort == MTEnum.CalPort.ET31)
                        {
                            DataIn("TLLLxx", S11r);
                            DataIn("TLLLxy", S13r);
                            DataIn("TLLLyx", S31r);
                            DataIn("TLLLyy", S33r);
                            writeStandard("TLLLxx", S11r);
                            writeStandard("TLLLxy", S13r);
                            writeStandard("TLLLyx", S31r);
                            writeStandard("TLLLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ET32)
                        {
                            DataIn("TLLLxx", S11r);
                            DataIn("TLLLxy", S14r);
                            DataIn("TLLLyx", S41r);
                            DataIn("TLLLyy", S44r);
                            writeStandard("TLLLxx", S11r);
                            writeStandard("TLLLxy", S14r);
                            writeStandard("TLLLyx", S41r);
                            writeStandard("TLLLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX23)
                        {
                            DataIn("TLLLxx", S22r);
                            DataIn("TLLLxy", S23r);
                            DataIn("TLLLyx", S32r);
                            DataIn("TLLLyy", S33r);
                            writeStandard("TLLLxx", S22r);
                            writeStandard("TLLLxy", S23r);
                            writeStandard("TLLLyx", S32r);
                            writeStandard("TLLLyy", S33r);
                        }
                        else if (myPort == MTEnum.CalPort.ED4)
                        {
                            DataIn("TLLLxx", S22r);
                            DataIn("TLLLxy", S24r);
                            DataIn("TLLLyx", S42r);
                            DataIn("TLLLyy", S44r);
                            writeStandard("TLLLxx", S22r);
                            writeStandard("TLLLxy", S24r);
                            writeStandard("TLLLyx", S42r);
                            writeStandard("TLLLyy", S44r);
                        }
                        else if (myPort == MTEnum.CalPort.EX14)
                        {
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
                    // Both internal reciprocal thru variants share one body. The only difference
                    // is the per-port flag set below.
                    case MTEnum.CalMeasurementType.InternalRecipThru:
                    case MTEnum.CalMeasurementType.InternalRecipThru2:
                        // The flag is written on every call, so measuring the first variant after
                        // the second resets the port to false.
                        if (myStandard == MTEnum.CalMeasurementType.InternalRecipThru2)
                            myInternalReciprocal[myPort] = true;
                        else
                            myInternalReciprocal[myPort] = false;

                        // The internal reciprocal thru is registered as a thru but its path method
                        // is RAMM, not SOLT.
                        addThru(myPort);
                        // The per-port method becomes RAMM here for any port, while the global
                        // calMethod is only changed inside the path cases below. On EX14 or a
                        // single port, myPort is registered as a thru and marked RAMM, but
                        // calMethod keeps its value.
                        addPortMethod(myPort, MTEnum.CalMethod.RAMM);
                        switch (myPort)
                        {
                            // The raw thru block is stored first, while S11r..S22r still hold the
                            // measured data. The lines that follow repoint those fields, so moving
                            // these stores below them would save the wrong buffers.
                            case MTEnum.CalPort.ED3:
                                DataIn("T11", S11r); DataIn("T12", S12r); DataIn("T21", S21r); DataIn("T22", S22r);
                                writeStandard("T11", S11r); writeStandard("T12", S12r); writeStandard("T21", S21r); writeStandard("T22", S22r);
                                // The reflection fields are repointed to the internal reciprocal
                                // buffers. They stay pointed there for the rest of this call,
                                // including the reflection response cal at the end.
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                // On ED3, INT_RECIP1_1 goes into the first reflection field and
                                // INT_RECIP1_2 into the second, and they are stored as "A1B1" and
                                // "A2B2". Every path uses these two table entries in the same
                                // order and changes only the target fields and the key names.
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn("A1B1", S11r); DataIn("A2B2", S22r);
                                writeStandard("A1B1", S11r); writeStandard("A2B2", S22r);
                                // calMethod only moves from SOLT to RAMM. Any other method that is
                                // already set is kept.
                                if (calMethod == MTEnum.CalMethod.SOLT)
                                    calMethod = MTEnum.CalMethod.RAMM;
                                break;
                            // Three sets are stored in order. First the measured thru block, then
                            // the two internal reciprocal terms ("T13A1B1", "T13A3B3"), then the
                            // four PORT13 reciprocal terms as "R" keys. Each set overwrites the
                            // fields that the next set reads, so the order is fixed.
                            case MTEnum.CalPort.ET31:
                                DataIn("T1311", S11r); DataIn("T13", S13r); DataIn("T31", S31r); DataIn("T1333", S33r);
                                writeStandard("T1311", S11r); writeStandard("T13", S13r); writeStandard("T31", S31r); writeStandard("T1333", S33r);
                                //True Reciprocal
                                //T13A1B1
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                // ET31 takes the same INT_RECIP1_1 and INT_RECIP1_2 entries as
                                // ED3, now into S11r and S33r. So "T13A1B1" and "A1B1" are both
                                // filled from INT_RECIP1_1, depending on which path was measured.
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn("T13A1B1", S11r); DataIn("T13A3B3", S33r);
                                writeStandard("T13A1B1", S11r); writeStandard("T13A3B3", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                // The PORT13 entries are used on every path, not only on ports 1
                                // and 3. R00 goes into the path's first reflection field, R01 and
                                // R10 into its two transmission fields, and R11 into its second
                                // reflection field. On ET31 these are S11r, S13r, S31r and S33r.
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn("R1311", S11r); DataIn("R13", S13r); DataIn("R31", S31r); DataIn("R1333", S33r);
                                writeStandard("R1311", S11r); writeStandard("R13", S13r); writeStandard("R31", S31r); writeStandard("R1333", S33r);
                                // calMethod is tested only after every store for this path. If any
                                // earlier DataIn or writeStandard throws, calMethod stays
                                // unchanged, while addThru, addPortMethod and the
                                // myInternalReciprocal entry from above have already been applied.
                                if (calMethod == MTEnum.CalMethod.SOLT)
                                    calMethod = MTEnum.CalMethod.RAMM;
                                break;
                            // This is the same three-step layout as ET31, on the 1-4 block, with
                            // keys "T14..." and "R14...".
                            case MTEnum.CalPort.ET32:
                                DataIn("T1411", S11r); DataIn("T14", S14r); DataIn("T41", S41r); DataIn("T1444", S44r);
                                writeStandard("T1411", S11r); writeStandard("T14", S14r); writeStandard("T41", S41r); writeStandard("T1444", S44r);
                                //True reciprocal
                                //T14A1B1
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn("T14A1B1", S11r); DataIn("T14A4B4", S44r);
                                writeStandard("T14A1B1", S11r); writeStandard("T14A4B4", S44r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                // On ET32, R01 lands in S14r and is stored as "R14", and R10 lands
                                // in S41r as "R41". The two reflection keys "R1411" and "R1444"
                                // carry the port pair followed by the diagonal indices.
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn("R1411", S11r); DataIn("R14", S14r); DataIn("R41", S41r); DataIn("R1444", S44r);
                                writeStandard("R1411", S11r); writeStandard("R14", S14r); writeStandard("R41", S41r); writeStandard("R1444", S44r);
                                if (calMethod == MTEnum.CalMethod.SOLT)
                                    calMethod = MTEnum.CalMethod.RAMM;
                                break;
                            // EX23 and ED4 start from port 2, so S22r takes the place of S11r as
                            // the first reflection field.
                            case MTEnum.CalPort.EX23:
                                // EX23 keys use the port pair "23": the measured block goes to
                                // "T2322", "T23", "T32" and "T2333", and the PORT13 terms later go
                                // to "R2322", "R23", "R32" and "R2333".
                                DataIn("T2322", S22r); DataIn("T23", S23r); DataIn("T32", S32r); DataIn("T2333", S33r);
                                writeStandard("T2322", S22r); writeStandard("T23", S23r); writeStandard("T32", S32r); writeStandard("T2333", S33r);
                                //True reciprocal
                                //T23A2B2
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn("T23A2B2", S22r); DataIn("T23A3B3", S33r);
                                writeStandard("T23A2B2", S22r); writeStandard("T23A3B3", S33r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn("R2322", S22r); DataIn("R23", S23r); DataIn("R32", S32r); DataIn("R2333", S33r);
                                writeStandard("R2322", S22r); writeStandard("R23", S23r); writeStandard("R32", S32r); writeStandard("R2333", S33r);
                                if (calMethod == MTEnum.CalMethod.SOLT)
                                    calMethod = MTEnum.CalMethod.RAMM;
                                break;
                            case MTEnum.CalPort.ED4:
                                // ED4 follows EX23 on the 2-4 block, with measured keys "T24…",
                                // internal reciprocal keys "T24A2B2" and "T24A4B4", and reciprocal
                                // keys "R24…". S22r and S44r are each reassigned twice before the
                                // break.
                                DataIn("T2422", S22r); DataIn("T24", S24r); DataIn("T42", S42r); DataIn("T2444", S44r);
                                writeStandard("T2422", S22r); writeStandard("T24", S24r); writeStandard("T42", S42r); writeStandard("T2444", S44r);
                                //True reciprocal
                                //T24A2B2
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn("T24A2B2", S22r); DataIn("T24A4B4", S44r);
                                writeStandard("T24A2B2", S22r); writeStandard("T24A4B4", S44r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn("R2422", S22r); DataIn("R24", S24r); DataIn("R42", S42r); DataIn("R2444", S44r);
                                writeStandard("R2422", S22r); writeStandard("R24", S24r); writeStandard("R42", S42r); writeStandard("R2444", S44r);
                                if (calMethod == MTEnum.CalMethod.SOLT)
                                    calMethod = MTEnum.CalMethod.RAMM;
                                break;
                            // The 3-4 path has no internal reciprocal thru, so nothing is stored
                            // and the method and thru state are left as they are.
                            case MTEnum.CalPort.EX14:
                                //No interal recip thru
                                //Should never hit this
                                break;

                        }
                        break;
                    // AR stores the two transmission terms as "X" plus the direction digits, for
                    // example "X21" and "X12". Only the ED3 branch also passes them to
                    // writeStandard.
                    case MTEnum.CalMeasurementType.AR:
                        // AR stores only the two transmission terms of the path. Neither
                        // reflection field is read, no field is repointed, and no thru, method or
                        // true-thru state changes, so the reflection response cal sees the
                        // measured buffers.
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                // The key digits follow the S-parameter indices, so S21r becomes
                                // "X21" and S12r becomes "X12". Single ports such as ME1 have no
                                // case here and store nothing.
                                DataIn("X21", S21r); DataIn("X12", S12r);
                                writeStandard("X21", S21r); writeStandard("X12", S12r);
                                break;
                            // On ET31 the pair is S31r as "X31" and S13r as "X13", stored with
                            // DataIn only. No writeStandard call is made for any path except ED3.
                            case MTEnum.CalPort.ET31:
                                DataIn("X31", S31r); DataIn("X13", S13r);
                                break;
                            case MTEnum.CalPort.ET32:
                                DataIn("X41", S41r); DataIn("X14", S14r);
                                break;
                            case MTEnum.CalPort.EX23:
                                DataIn("X32", S32r); DataIn("X23", S23r);
                                break;
                            case MTEnum.CalPort.ED4:
                                DataIn("X42", S42r); DataIn("X24", S24r);
                                break;
                            case MTEnum.CalPort.EX14:
                                DataIn("X43", S43r); DataIn("X34", S34r);
                                break;
                        }
                        break;
                    // These six "line standard" types use "L<port>S<index>" keys, with the index
                    // taken from the case: 1 for EP4L_2PORT up to 6 for ET32. Only ports 1 and 2
                    // are passed to writeStandard.
                    case MTEnum.CalMeasurementType.EP4L_2PORT:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S1", S11r); writeStandard("L1S1", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S1", S22r); writeStandard("L2S1", S22r); break;
                            // On ME3 and ME4 the key follows the same L<port>S<index> rule, "L3S1"
                            // from S33r, but only DataIn is called.
                            case MTEnum.CalPort.ME3: DataIn("L3S1", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S1", S44r); break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.EP1L:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S2", S11r); writeStandard("L1S2", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S2", S22r); writeStandard("L2S2", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3S2", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S2", S44r); break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.EX12:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S3", S11r); writeStandard("L1S3", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S3", S22r); writeStandard("L2S3", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3S3", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S3", S44r); break;
                        }
                        break;
                    // This is the CalMeasurementType member ED3, not CalPort.ED3. It indexes the
                    // line-standard family as 4, so on ME2 it stores S22r as "L2S4", and on ME4 it
                    // stores S44r as "L4S4" without writeStandard.
                    case MTEnum.CalMeasurementType.ED3:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S4", S11r); writeStandard("L1S4", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S4", S22r); writeStandard("L2S4", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3S4", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S4", S44r); break;
                        }
                        break;
                    // CalMeasurementType.ET31 and ET32 here are standards, not the CalPort paths
                    // of the same names. They take indices 5 and 6, so ET31 on ME1 stores S11r as
                    // "L1S5".
                    case MTEnum.CalMeasurementType.ET31:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S5", S11r); writeStandard("L1S5", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S5", S22r); writeStandard("L2S5", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3S5", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S5", S44r); break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.ET32:
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1: DataIn("L1S6", S11r); writeStandard("L1S6", S11r); break;
                            case MTEnum.CalPort.ME2: DataIn("L2S6", S22r); writeStandard("L2S6", S22r); break;
                            case MTEnum.CalPort.ME3: DataIn("L3S6", S33r); break;
                            case MTEnum.CalPort.ME4: DataIn("L4S6", S44r); break;
                        }
                        break;
                    // The "_S" style cases build their keys from the enum name. For example, the
                    // key reads strDevice, then "Path", then the converted port, then "_11".
                    // Renaming an enum member changes every key built this way.
                    case MTEnum.CalMeasurementType.AR_S:
                        // AR_S registers a thru but, unlike the cases above, does not call
                        // addPortMethod.
                        addThru(myPort);
                        // Enum.ToString returns the member name, so strDevice is "AR_S" here. The
                        // ED3 key for S11r is then "AR_S" followed by strPath and "_11".
                        strDevice = myStandard.ToString();
                        // strDevice and strPath are fields, not locals, and each call that reaches
                        // one of these cases overwrites them. Cases that build keys from strPort
                        // leave strPath as the last path-keyed case set it.
                        strPath = "Path" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                // This case calls only DataIn. None of its keys, whether the
                                // AR_S-named ones or the "T", "A" and "R" copies, are passed to
                                // writeStandard, so for AR_S nothing is recorded that way.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S12r);
                                DataIn(strDevice + strPath + "_21", S21r);
                                DataIn(strDevice + strPath + "_22", S22r);
                                // The same buffers are also stored under the plain thru keys, so
                                // AR_S data fills the entries that a Thru or internal reciprocal
                                // thru would otherwise supply.
                                DataIn("T11", S11r); DataIn("T12", S12r); DataIn("T21", S21r); DataIn("T22", S22r);
                                // The repointing comes after both the AR_S-named block and the
                                // "T11".."T22" copies are stored, so both hold the measured data.
                                // After this line "A1B1" and the "_A1B1" key take the same
                                // INT_RECIP1_1 buffer.
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S22r);
                                DataIn("A1B1", S11r); DataIn("A2B2", S22r);
                                break;
                            case MTEnum.CalPort.ET31:
                                // On the other paths, the measured block is first stored under a
                                // "Reciprocal" key with local indices, R11 to R22, whatever the
                                // real ports are. It is also stored under the "T" keys before the
                                // fields are repointed.
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S13r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S31r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);
                                // These plain keys are the ones Thru and ET44 use on ET31. A later
                                // Thru, ET44 or InternalRecipThru on this path sends its own
                                // buffers to DataIn under the same names.
                                DataIn("T1311", S11r); DataIn("T13", S13r); DataIn("T31", S31r); DataIn("T1333", S33r);
                                //True Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                // The internal reciprocal pair is always keyed "_A1B1" and
                                // "_A2B2", even when the path's ports are 1 and 3. The plain
                                // "T13A1B1" and "T13A3B3" keys carry the real port numbers.
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                DataIn("T13A1B1", S11r);
                                DataIn("T13A3B3", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                // Under the generic "_11".."_22" keys, the non-ED3 paths store the
                                // PORT13 reciprocal data. ED3 stores the raw measured block under
                                // those same suffixes instead.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S13r);
                                DataIn(strDevice + strPath + "_21", S31r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                // The PORT13 data is also filed under "R1311", "R13", "R31" and
                                // "R1333", the same names InternalRecipThru uses on ET31. In this
                                // case the block is therefore stored under two names: the AR_S
                                // path-keyed "_11".."_22" and these "R" keys.
                                DataIn("R1311", S11r); DataIn("R13", S13r); DataIn("R31", S31r); DataIn("R1333", S33r);
                                break;
                            case MTEnum.CalPort.ET32:
                                // ET32 repeats the ET31 layout on the 1-4 block. The "Reciprocal"
                                // keys still use local indices R11 to R22, while the plain keys
                                // use the real port numbers, as in "T14" and "R41".
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S14r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S41r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                DataIn("T1411", S11r); DataIn("T14", S14r); DataIn("T41", S41r); DataIn("T1444", S44r);
                                //True reciprocal
                                //T14A1B1
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                DataIn("T14A1B1", S11r); DataIn("T14A4B4", S44r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S14r);
                                DataIn(strDevice + strPath + "_21", S41r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                DataIn("R1411", S11r); DataIn("R14", S14r); DataIn("R41", S41r); DataIn("R1444", S44r);
                                break;
                            case MTEnum.CalPort.EX23:
                                // Here local index R11 is S22r and R22 is S33r, because the lower
                                // port of the path is 2. The suffixes therefore do not match the
                                // field names, as "_R11" holding S22r shows.
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S23r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S32r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);
                                DataIn("T2322", S22r); DataIn("T23", S23r); DataIn("T32", S32r); DataIn("T2333", S33r);
                                //True reciprocal
                                //T23A2B2
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                DataIn("T23A2B2", S22r); DataIn("T23A3B3", S33r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S23r);
                                DataIn(strDevice + strPath + "_21", S32r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                DataIn("R2322", S22r); DataIn("R23", S23r); DataIn("R32", S32r); DataIn("R2333", S33r);
                                break;
                            case MTEnum.CalPort.ED4:
                                // ED4 uses local R11 for S22r and R22 for S44r, and its plain keys
                                // carry "24": "T2422", "T24A4B4", "R2444" and so on.
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S24r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S42r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                DataIn("T2422", S22r); DataIn("T24", S24r); DataIn("T42", S42r); DataIn("T2444", S44r);
                                //True reciprocal
                                //T24A2B2
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                DataIn("T24A2B2", S22r); DataIn("T24A4B4", S44r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S24r);
                                DataIn(strDevice + strPath + "_21", S42r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                DataIn("R2422", S22r); DataIn("R24", S24r); DataIn("R42", S42r); DataIn("R2444", S44r);
                                break;
                            case MTEnum.CalPort.EX14:
                            //No interal recip thru
                            //Should never hit this
                                break;
                        }
                        break;
                    // ET23_S marks the path RAMM_U and does not register a thru.
                    case MTEnum.CalMeasurementType.ET23_S:
                        // addPortMethod runs before strDevice is set and before any store. If a
                        // later DataIn throws, the path is already marked RAMM_U. EX14 and single
                        // ports are also marked RAMM_U even though their inner cases store
                        // nothing.
                        addPortMethod(myPort, MTEnum.CalMethod.RAMM_U);
                        strDevice = myStandard.ToString();
                        strPath = "Path" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                // On ED3 the measured block is stored only under the ET23_S
                                // path-keyed "_11".."_22" names. Unlike AR_S and
                                // InternalRecipThru, no "T11".."T22" or "A1B1" copies are made,
                                // and nothing is passed to writeStandard.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S12r);
                                DataIn(strDevice + strPath + "_21", S21r);
                                DataIn(strDevice + strPath + "_22", S22r);
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S22r);
                                break;
                            // ET23_S stores no measured or "Reciprocal" block on paths other than
                            // ED3. It stores only the internal reciprocal pair and the PORT13
                            // reciprocal terms.
                            case MTEnum.CalPort.ET31:
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                // On this path the generic "_11".."_22" suffixes hold PORT13 data,
                                // as they do for AR_S off ED3. On ED3 the same suffixes hold the
                                // measured block.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S13r);
                                DataIn(strDevice + strPath + "_21", S31r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ET32:
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S14r);
                                DataIn(strDevice + strPath + "_21", S41r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX23:
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S23r);
                                DataIn(strDevice + strPath + "_21", S32r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ED4:
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S24r);
                                DataIn(strDevice + strPath + "_21", S42r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX14:
                            //No interal recip thru
                            //Should never hit this
                                break;
                        }
                        break;
                    // These four standards store the same layout as AR_S but do not register a
                    // thru and do not change the path method.
                    case MTEnum.CalMeasurementType.ET21_S:
                    // These members are kept apart only by ToString. For example, ED2_S on ET32
                    // keys its data as "ED2_S" plus strPath plus a suffix, and ET42_S uses the
                    // same suffixes after "ET42_S".
                    case MTEnum.CalMeasurementType.ED2_S:
                    case MTEnum.CalMeasurementType.ET42_S:
                    case MTEnum.CalMeasurementType.ET43_S:
                        strDevice = myStandard.ToString();
                        strPath = "Path" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                // On ED3 this group stores the measured block and the internal
                                // reciprocal pair under the path-keyed names only, with no plain
                                // "T" copies and no writeStandard.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S12r);
                                DataIn(strDevice + strPath + "_21", S21r);
                                DataIn(strDevice + strPath + "_22", S22r);
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S22r);
                                break;
                            case MTEnum.CalPort.ET31:
                                // Unlike ET23_S, this group stores the measured block under the
                                // "Reciprocal" keys before repointing, as AR_S does. It then
                                // stores the same internal reciprocal and PORT13 sets.
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S13r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S31r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S13r);
                                DataIn(strDevice + strPath + "_21", S31r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ET32:
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S14r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S41r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S14r);
                                DataIn(strDevice + strPath + "_21", S41r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX23:
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S23r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S32r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S23r);
                                DataIn(strDevice + strPath + "_21", S32r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ED4:
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S24r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S42r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S24r);
                                DataIn(strDevice + strPath + "_21", S42r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX14:
                            //No interal recip thru
                            //Should never hit this
                                break;
                        }
                        break;
                    // This group marks the path RAMM_U, as ET23_S does, and on paths other than
                    // ED3 likewise skips the measured "Reciprocal" block.
                    case MTEnum.CalMeasurementType.EP3L:
                    // EP3L and EX34 have no "_S" in their names but share this handling, so their
                    // keys still start with the member name, as in "EX34" followed by strPath and
                    // "_A1B1".
                    case MTEnum.CalMeasurementType.EX34:
                    case MTEnum.CalMeasurementType.EX42_S:
                    case MTEnum.CalMeasurementType.ET41_S:
                        // This call runs once, before the path switch, so EX14 is marked RAMM_U
                        // here even though its inner case stores nothing. No addThru is made for
                        // this group.
                        addPortMethod(myPort, MTEnum.CalMethod.RAMM_U);
                        strDevice = myStandard.ToString();
                        strPath = "Path" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ED3:
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S12r);
                                DataIn(strDevice + strPath + "_21", S21r);
                                DataIn(strDevice + strPath + "_22", S22r);
                                // On ED3 the measured block is kept only under the "_11".."_22"
                                // suffixes, and S11r and S22r are then repointed for the "_A1B1"
                                // and "_A2B2" pair, the same as for ET23_S.
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S22r);
                                break;
                            case MTEnum.CalPort.ET31:
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S13r);
                                DataIn(strDevice + strPath + "_21", S31r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ET32:
                                //True reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S14r);
                                DataIn(strDevice + strPath + "_21", S41r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX23:
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S23r);
                                DataIn(strDevice + strPath + "_21", S32r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ED4:
                                //True reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S24r);
                                DataIn(strDevice + strPath + "_21", S42r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX14:
                            //No interal recip thru
                            //Should never hit this
                                break;
                        }
                        break;
                    // These one-port standards key their data by the enum name plus "Port" and the
                    // converted port number, and they take only the diagonal term. They are not
                    // passed to writeStandard.
                    case MTEnum.CalMeasurementType.EX31:
                    case MTEnum.CalMeasurementType.EX13:
                    case MTEnum.CalMeasurementType.Line1:
                    case MTEnum.CalMeasurementType.Line2:
                    case MTEnum.CalMeasurementType.Line3:
                        // Example: Line2 on ME3 builds its key from "Line2", "Port" and
                        // strPortConvert(ME3) and stores S33r. Only the diagonal field is used, so
                        // no off-diagonal data is kept for these standards.
                        strDevice = myStandard.ToString();
                        // strPort, strDevice and strPath are fields, so their values from the last
                        // call stay visible after this method returns.
                        strPort = "Port" + strPortConvert(myPort);
                        // A two-port path such as ED3 matches no inner case, so nothing is stored.
                        // strDevice and strPort have already been updated, and addThru and
                        // addPortMethod are not called in this group.
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1:
                                DataIn(strDevice + strPort, S11r);
                                break;
                            case MTEnum.CalPort.ME2:
                                DataIn(strDevice + strPort, S22r);
                                break;
                            case MTEnum.CalPort.ME3:
                                DataIn(strDevice + strPort, S33r);
                                break;
                            case MTEnum.CalPort.ME4:
                                DataIn(strDevice + strPort, S44r);
                                break;
                        }
                        break;
                    // The ten power sensor slots share one body. The enum name in the key is the
                    // only thing that keeps one sensor's data apart from another's.
                    case MTEnum.CalMeasurementType.PowerSensorA:
                    case MTEnum.CalMeasurementType.PowerSensorB:
                    case MTEnum.CalMeasurementType.PowerSensorC:
                    case MTEnum.CalMeasurementType.PowerSensorD:
                    case MTEnum.CalMeasurementType.PowerSensorE:
                    case MTEnum.CalMeasurementType.PowerSensorF:
                    case MTEnum.CalMeasurementType.PowerSensorG:
                    case MTEnum.CalMeasurementType.PowerSensorH:
                    case MTEnum.CalMeasurementType.PowerSensorI:
                    case MTEnum.CalMeasurementType.PowerSensorJ:
                        // The path is marked POWER_SENSOR before any data is stored.
                        addPortMethod(myPort, MTEnum.CalMethod.POWER_SENSOR);
                        // Power sensor calls never call addThru, and this case does not touch
                        // UseTrueThru, myTrueThru, myInternalReciprocal or calMethod. Only the
                        // per-port method and the stored keys change.
                        strDevice = myStandard.ToString();
                        strPath = "Path" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            // Power sensor data is both stored and written for every set. The
                            // order is the same as in the reciprocal cases: measured block, then
                            // the internal reciprocal pair, then the PORT13 terms.
                            case MTEnum.CalPort.ED3:
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S12r);
                                DataIn(strDevice + strPath + "_21", S21r);
                                DataIn(strDevice + strPath + "_22", S22r);
                                // Each writeStandard call repeats its DataIn key exactly. If a key
                                // is changed in one call and not the other, the stored entry and
                                // the written one end up under different names.
                                writeStandard(strDevice + strPath + "_11", S11r);
                                writeStandard(strDevice + strPath + "_12", S12r);
                                writeStandard(strDevice + strPath + "_21", S21r);
                                writeStandard(strDevice + strPath + "_22", S22r);                           
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S22r);
                                writeStandard(strDevice + strPath + "_A1B1", S11r);
                                writeStandard(strDevice + strPath + "_A2B2", S22r);
                                break;
                            case MTEnum.CalPort.ET31:
                                //True reciprocal
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S13r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S31r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);

                                writeStandard(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R12", S13r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R21", S31r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R22", S33r);

                                // After this pair, S11r and S33r hold the internal reciprocal
                                // buffers while S13r and S31r still hold the measured data. The
                                // PORT13 lines below then replace all four.
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;

                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);

                                writeStandard(strDevice + strPath + "_A1B1", S11r);
                                writeStandard(strDevice + strPath + "_A2B2", S33r);
                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S13r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S31r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                // On this path the "_11".."_22" suffixes receive PORT13 data. On
                                // ED3 the same suffixes hold the measured block, so what a suffix
                                // holds depends on the path part of the key.
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S13r);
                                DataIn(strDevice + strPath + "_21", S31r);
                                DataIn(strDevice + strPath + "_22", S33r);

                                writeStandard(strDevice + strPath + "_11", S11r);
                                writeStandard(strDevice + strPath + "_12", S13r);
                                writeStandard(strDevice + strPath + "_21", S31r);
                                writeStandard(strDevice + strPath + "_22", S33r);

                                break;
                            case MTEnum.CalPort.ET32:
                                //True reciprocal
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S14r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S41r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R11", S11r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R12", S14r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R21", S41r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R22", S44r);

                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S11r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                writeStandard(strDevice + strPath + "_A1B1", S11r);
                                writeStandard(strDevice + strPath + "_A2B2", S44r);

                                //Reciprocal
                                S11r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S14r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S41r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S11r);
                                DataIn(strDevice + strPath + "_12", S14r);
                                DataIn(strDevice + strPath + "_21", S41r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                writeStandard(strDevice + strPath + "_11", S11r);
                                writeStandard(strDevice + strPath + "_12", S14r);
                                writeStandard(strDevice + strPath + "_21", S41r);
                                writeStandard(strDevice + strPath + "_22", S44r);                            
                                break;
                            case MTEnum.CalPort.EX23:
                                //True reciprocal
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S23r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S32r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S33r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R12", S23r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R21", S32r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R22", S33r);

                                // On EX23, INT_RECIP1_1 goes into S22r and INT_RECIP1_2 into S33r,
                                // stored as "_A1B1" and "_A2B2" even though the path's ports are 2
                                // and 3.
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S33r);
                                writeStandard(strDevice + strPath + "_A1B1", S22r);
                                writeStandard(strDevice + strPath + "_A2B2", S33r);

                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S23r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S32r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S33r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S23r);
                                DataIn(strDevice + strPath + "_21", S32r);
                                DataIn(strDevice + strPath + "_22", S33r);
                                writeStandard(strDevice + strPath + "_11", S22r);
                                writeStandard(strDevice + strPath + "_12", S23r);
                                writeStandard(strDevice + strPath + "_21", S32r);
                                writeStandard(strDevice + strPath + "_22", S33r);
                                break;
                            case MTEnum.CalPort.ED4:
                                //True reciprocal
                                DataIn(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R12", S24r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R21", S42r);
                                DataIn(strDevice + "Reciprocal" + strPath + "_R22", S44r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R11", S22r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R12", S24r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R21", S42r);
                                writeStandard(strDevice + "Reciprocal" + strPath + "_R22", S44r);

                                // On ED4 the internal reciprocal pair replaces S22r and S44r,
                                // while S24r and S42r still hold measured data until the PORT13
                                // assignments below.
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_1].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.INT_RECIP1_2].DataBuffer;
                                DataIn(strDevice + strPath + "_A1B1", S22r);
                                DataIn(strDevice + strPath + "_A2B2", S44r);
                                writeStandard(strDevice + strPath + "_A1B1", S22r);
                                writeStandard(strDevice + strPath + "_A2B2", S44r);

                                //Reciprocal
                                S22r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R00].DataBuffer;
                                S24r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R01].DataBuffer;
                                S42r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R10].DataBuffer;
                                S44r = channelAccessPoint.RecipOrthoData[MTEnum.RecipOrthoTableEnum.PORT13_R11].DataBuffer;
                                DataIn(strDevice + strPath + "_11", S22r);
                                DataIn(strDevice + strPath + "_12", S24r);
                                DataIn(strDevice + strPath + "_21", S42r);
                                DataIn(strDevice + strPath + "_22", S44r);
                                writeStandard(strDevice + strPath + "_11", S22r);
                                writeStandard(strDevice + strPath + "_12", S24r);
                                writeStandard(strDevice + strPath + "_21", S42r);
                                writeStandard(strDevice + strPath + "_22", S44r);
                                break;
                            case MTEnum.CalPort.EX14:
                            //No interal recip thru
                            //Should never hit this
                                break;
                        }
                        break;
                    // A, B..K and L are single-port standards keyed by name and port. They take
                    // the diagonal term and are also passed to writeStandard.
                    case MTEnum.CalMeasurementType.A: 
                        // The key begins with the member name from ToString, so on ME1 it is "A"
                        // followed by "Port" and strPortConvert(ME1), and the stored buffer is
                        // S11r.
                        strDevice = myStandard.ToString();
                        strPort = "Port" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1:
                                DataIn(strDevice + strPort, S11r);
                                // The same key goes to DataIn and writeStandard. Unlike the Line1
                                // to Line3 group, which shares the "Port" key form, this case also
                                // passes the key to writeStandard.
                                writeStandard(strDevice + strPort, S11r);
                                break;
                            case MTEnum.CalPort.ME2:
                                DataIn(strDevice + strPort, S22r);
                                writeStandard(strDevice + strPort, S22r);
                                break;
                            case MTEnum.CalPort.ME3:
                                DataIn(strDevice + strPort, S33r);
                                writeStandard(strDevice + strPort, S33r);
                                break;
                            case MTEnum.CalPort.ME4:
                                DataIn(strDevice + strPort, S44r);
                                writeStandard(strDevice + strPort, S44r);
                                break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.B:
                    case MTEnum.CalMeasurementType.C:
                    case MTEnum.CalMeasurementType.D:
                    case MTEnum.CalMeasurementType.E:
                    case MTEnum.CalMeasurementType.F:
                    case MTEnum.CalMeasurementType.G:
                    case MTEnum.CalMeasurementType.H:
                    case MTEnum.CalMeasurementType.I:
                    case MTEnum.CalMeasurementType.J:
                    case MTEnum.CalMeasurementType.K:
                        // B through K share one section, and ToString keeps each member's keys
                        // apart. For example, C on ME2 stores S22r under "C" followed by "Port"
                        // and strPortConvert(ME2).
                        strDevice = myStandard.ToString();
                        strPort = "Port" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1:
                                DataIn(strDevice + strPort, S11r);
                                writeStandard(strDevice + strPort, S11r);
                                break;
                            case MTEnum.CalPort.ME2:
                                DataIn(strDevice + strPort, S22r);
                                writeStandard(strDevice + strPort, S22r);
                                break;
                            case MTEnum.CalPort.ME3:
                                DataIn(strDevice + strPort, S33r);
                                writeStandard(strDevice + strPort, S33r);
                                break;
                            case MTEnum.CalPort.ME4:
                                DataIn(strDevice + strPort, S44r);
                                writeStandard(strDevice + strPort, S44r);
                                break;
                        }
                        break;
                    case MTEnum.CalMeasurementType.L:
                        // The key for L starts with "L" then "Port", while Load keys are "L"
                        // followed by a port digit. The two forms differ from the second character
                        // on.
                        strDevice = myStandard.ToString();
                        strPort = "Port" + strPortConvert(myPort);
                        switch (myPort)
                        {
                            case MTEnum.CalPort.ME1:
                                DataIn(strDevice + strPort, S11r);
                                writeStandard(strDevice + strPort, S11r);
                                break;
                            case MTEnum.CalPort.ME2:
                                DataIn(strDevice + strPort, S22r);
                                writeStandard(strDevice + strPort, S22r);
                                break;
                            case MTEnum.CalPort.ME3:
                                DataIn(strDevice + strPort, S33r);
                                writeStandard(strDevice + strPort, S33r);
                                break;
                            case MTEnum.CalPort.ME4:
                                DataIn(strDevice + strPort, S44r);
                                writeStandard(strDevice + strPort, S44r);
                                break;
                        }
                        // A standard with no case in this switch stores nothing and changes no
                        // bookkeeping, but it still reaches the ErrorModel check below, so
                        // PerformReflResponseCal can run for it.
                        break;
                }
                
                // The reflection response cal runs after storage and only for these three error
                // models. It reads whatever the S fields point to at this point, which may be the
                // repointed reciprocal buffers from the case above.
                if (ErrorModel == MTEnum.CalType.EP1L || ErrorModel == MTEnum.CalType.ED3 || ErrorModel == MTEnum.CalType.EP3S)
                {
                    // PerformReflResponseCal gets the same standard and port as this call.
                    // CalType.ED3 here is an error model, separate from CalPort.ED3. EP1L, ED3 and
                    // EP3S are none of the four models the EP4S case tests, so under them an EP4S
                    // call only clears UseTrueThru before this runs.
                    PerformReflResponseCal(myStandard, myPort);
                }
            }
            catch
            {
                // Any failure, including one inside PerformReflResponseCal, is reported with this
                // one fixed message.
                throw new CalException("BaseCal.CalDataIn: Problem passing in data from channelAccessPoint");
            }
        }
        #endregion 

        #region private functions





        #endregion 
    }
}
