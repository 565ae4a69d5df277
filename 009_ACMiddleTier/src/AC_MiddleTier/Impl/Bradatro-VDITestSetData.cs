/*
 * Holds the calibration values for VDI test sets. For each band from VDI_BAND1_RADIOWAVE through
 * VDI_WR12, it keeps one VDITestSet built for the -20 module type and one built for the -24 module
 * type. The collection's ModuleType picks which of the two dictionaries the indexer, the
 * enumerator and ActiveTestSetList expose. Both dictionaries are filled at construction and kept,
 * so switching type never rebuilds or copies entries. Each VDITestSet takes its start and stop
 * frequency, RF and LO dividers and common-offset flag from hardcoded per-band tables in
 * InitializeTestSetParams, and SetToDefault reruns those tables. Both classes serialize through
 * ISerializable, and InitializeFromClone overwrites values inside the existing objects rather than
 * replacing them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    #region VDITestSetCollection
    // *************************************************** 
    //
    // * Class : VDITestSetCollection 
    // *
    // * Description :  A type safe VDI Test Set Collection 
    // *
    // ***************************************************
    [Serializable]
    class VDITestSetCollection :
        IVDITestSetCollection,
        ISerializable
    {
        /// <summary>
        /// Test sets for the -20 module type, keyed by band. The internal constructor gives it one
        /// entry per band, and it is serialized under the key TestSets.
        /// </summary>
        IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> negTwentyTestSets;
        /// <summary>
        /// Test sets for the -24 module type, keyed by band and serialized under the key
        /// Neg24TestSets. It holds its own VDITestSet objects, separate from the -20 ones.
        /// </summary>
        IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> negTwentyFourTestSets;
        /// <summary>
        /// Selects the dictionary that ActiveTestSetList returns. VDI_NEG24 selects the -24 sets,
        /// and any other value selects the -20 sets.
        /// </summary>
        private MTEnum.VDIModuleType moduleType = MTEnum.VDIModuleType.VDI_NEG20;

        // *************************************************** 
        //
        // * Function : Constructor 
        // *
        // * Description :  Constructor
        // *
        // ***************************************************
        internal VDITestSetCollection()
        {
            // populate the test sets with the hardcoded values
            negTwentyTestSets = new Dictionary<TestSetConst.VDITestSetBand, IVDITestSet>();

            // The loop steps the band enum by one from VDI_BAND1_RADIOWAVE to VDI_WR12. It adds an
            // entry for every integer value in that range, so a value placed between them gets a
            // test set too, and one placed outside the range does not.
            for (TestSetConst.VDITestSetBand band = TestSetConst.VDITestSetBand.VDI_BAND1_RADIOWAVE; band <= TestSetConst.VDITestSetBand.VDI_WR12; band++)
            {
                // Each entry is built already holding its band's row from the -20 table.
                // Dictionary.Add would throw if a band repeated, but each loop value is added
                // once.
                negTwentyTestSets.Add(band, new VDITestSet(MTEnum.VDIModuleType.VDI_NEG20, band));
            }

            //Populate the -24 test Sets
            negTwentyFourTestSets = new Dictionary<TestSetConst.VDITestSetBand, IVDITestSet>();

            // Same walk over the bands as above, so both dictionaries end up with identical key
            // sets. InitializeFromClone and the indexer depend on that.
            for (TestSetConst.VDITestSetBand band = TestSetConst.VDITestSetBand.VDI_BAND1_RADIOWAVE; band <= TestSetConst.VDITestSetBand.VDI_WR12; band++)
            {
                // Each entry carries VDI_NEG24, so its own SetToDefault later reloads the -24
                // table row.
                negTwentyFourTestSets.Add(band, new VDITestSet(MTEnum.VDIModuleType.VDI_NEG24, band));
            }
        }


        // *************************************************** 
        //
        // * Function : Constructor 
        // *
        // * Description :  Deserialization Constructor
        // *
        // ***************************************************
        public VDITestSetCollection(
            SerializationInfo info,
            StreamingContext context)
        {
            // Reads back the three values written by GetObjectData. The nested VDITestSet values
            // come back through their own deserialization constructor.
            try
            {
                // The -20 dictionary is stored under the key TestSets, not Neg20TestSets. The key
                // strings here must match GetObjectData exactly.
                negTwentyTestSets = (IDictionary<TestSetConst.VDITestSetBand, IVDITestSet>)info.GetValue("TestSets", typeof(IDictionary<TestSetConst.VDITestSetBand, IVDITestSet>));
                negTwentyFourTestSets = (IDictionary<TestSetConst.VDITestSetBand, IVDITestSet>)info.GetValue("Neg24TestSets", typeof(IDictionary<TestSetConst.VDITestSetBand, IVDITestSet>));
                // Read last, so if an earlier read fails, moduleType keeps its initializer value
                // VDI_NEG20.
                moduleType = (MTEnum.VDIModuleType)info.GetValue("ModuleType", typeof(MTEnum.VDIModuleType));
            }
            catch (Exception )
            {
                // A missing or mistyped entry stops the remaining reads and raises SystemControl's
                // SerializationException flag instead of throwing. Fields read before the failure
                // keep their values, and the others stay null or at their initializer.
                SystemControl.Instance.SerializationException = true;
            }
        }

        // *************************************************** 
        //
        // * Function : GetObjectData 
        // *
        // * Description :  IsSerializable override of serialization function
        // *
        // ***************************************************
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // Stores the live dictionaries and the module type. The key names pair with the
                // deserialization constructor above.
                info.AddValue("TestSets", negTwentyTestSets); 
                info.AddValue("Neg24TestSets", negTwentyFourTestSets);
                info.AddValue("ModuleType", moduleType);
            }
            catch (Exception )
            {
                // A failure while writing raises the same SystemControl flag rather than
                // propagating to the formatter.
                SystemControl.Instance.SerializationException = true;
            }
        }

        // *************************************************** 
        //
        // * Function : InitializeFromClone 
        // *
        // * Description : Copies values from another instance of this class
        // *
        // ***************************************************
        public void InitializeFromClone(IVDITestSetCollection clone)
        {
            // Just assign the values:
            foreach (System.Collections.Generic.KeyValuePair<TestSetConst.VDITestSetBand, IVDITestSet> testSet in clone.NegTwentyTestSetList)
            {
                ((VDITestSet)(this.negTwentyTestSets[testSet.Key])).InitializeFromClone(testSet.Value);
            }

            // The clone's keys index this object's dictionaries, so the clone may only hold bands
            // present here, or the indexer throws KeyNotFoundException. Each entry here must be a
            // VDITestSet for the cast to succeed. Entries are updated in place, so references to
            // them held elsewhere see the copied values.
            foreach (System.Collections.Generic.KeyValuePair<TestSetConst.VDITestSetBand, IVDITestSet> testSet in clone.NegTwentyFourTestSetList)
            {
                ((VDITestSet)(this.negTwentyFourTestSets[testSet.Key])).InitializeFromClone(testSet.Value);
            }

            // Copied after both dictionaries, so the active set switches only once all band values
            // are in place.
            this.moduleType = clone.ModuleType;
        }

        // *************************************************** 
        //
        // * Function : SetToDefault 
        // *
        // * Description : Returns all of the bands to their default values
        // *
        // ***************************************************
        internal void SetToDefault()
        {
            // Just assign the values:
            foreach (System.Collections.Generic.KeyValuePair<TestSetConst.VDITestSetBand, IVDITestSet> testSet in negTwentyTestSets)
            {
                ((VDITestSet)(testSet.Value)).SetToDefault();
            }

            // Each entry reruns InitializeTestSetParams with its own stored band and module type.
            // So -24 entries return to the -24 table even though the collection's type is reset to
            // -20 below.
            foreach (System.Collections.Generic.KeyValuePair<TestSetConst.VDITestSetBand, IVDITestSet> testSet in negTwentyFourTestSets)
            {
                ((VDITestSet)(testSet.Value)).SetToDefault();
            }

            // no idea what the module type is, so just assign it to a -20 module:
            this.moduleType = MTEnum.VDIModuleType.VDI_NEG20;
        }

        // *************************************************** 
        #region IVDITestSetCollection Members

        // *************************************************** 
        //
        // * Function : Indexer 
        // *
        // * Description :  Band indexer
        // *
        // *************************************************** 
        public IVDITestSet this[TestSetConst.VDITestSetBand key]
        {
            // Looks only in the active dictionary, so the same band returns a different object
            // once ModuleType changes. A band missing from it throws KeyNotFoundException.
            get { return ActiveTestSetList[key]; }
        }

        // *************************************************** 
        //
        // * Function : GetEnumerator 
        // *
        // * Description :  IEnumerable Override of Get Enumerator
        // *
        // *************************************************** 
        public IEnumerator<IVDITestSet> GetEnumerator()
        {
            // Enumerates only the active module type's test sets, in the dictionary's own order.
            return ActiveTestSetList.Values.GetEnumerator();
        }

        // *************************************************** 
        //
        // * Function : IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> ActiveTestSetList 
        // *
        // * Description :  gets the IDctionary<TestSetConst.VDITestSetBand, IVDITestSet> for the active module type
        // *
        // *************************************************** 
        public IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> ActiveTestSetList
        {
            // Chosen afresh from moduleType on each call. A caller that keeps the returned
            // dictionary goes on using the old type's sets after ModuleType changes.
            get
            {
                // Just assign the values:
                if (moduleType == MTEnum.VDIModuleType.VDI_NEG24)
                {
                    return negTwentyFourTestSets;
                }

                return negTwentyTestSets;
            }
        }

        // *************************************************** 
        //
        // * Function : ModuleType 
        // *
        // * Description :  gets or sets the Module Type
        // *
        // *************************************************** 
        public MTEnum.VDIModuleType ModuleType
        {
            get { return moduleType; }
            // Setting the type only switches the active dictionary. It neither resets nor copies
            // values between the -20 and -24 sets.
            set { moduleType = value; }
        }

        // *************************************************** 
        //
        // * Function : NegTwentyTestSetList 
        // *
        // * Description :  gets the IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> for -20 test sets
        // *
        // *************************************************** 
        public IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> NegTwentyTestSetList
        {
            // Returns the live dictionary rather than a copy, so changes made through it alter
            // this collection.
            get { return negTwentyTestSets; }
        }

        // *************************************************** 
        //
        // * Function : NegTwentyFourTestSetList
        // *
        // * Description :  Gets the IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> for -24 tetst sets
        // *
        // *************************************************** 
        public IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> NegTwentyFourTestSetList
        {
            // Returns the live -24 dictionary; InitializeFromClone walks it on the source
            // collection.
            get { return negTwentyFourTestSets; }
        }
        #endregion
    }
    #endregion

    #region VDITestSet
    // *************************************************** 
    //
    // * Class : VDITestSet 
    // *
    // * Description :  VDI Test Set Calibration
    // *
    // ***************************************************
    [Serializable]
    class VDITestSet : IVDITestSet, ITestBand, ISerializable
    {
        /// <summary>
        /// Band this entry describes. SetToDefault uses it to pick the table row again.
        /// </summary>
        TestSetConst.VDITestSetBand bandId;
        double bandStartFreq;
        double bandStopFreq;
        /// <summary>
        /// Dividers and multipliers start at 1. Every table row overwrites both dividers, and
        /// InitializeTestSetParams resets both multipliers to 1.
        /// </summary>
        int rfDiv = 1;
        int rfMult = 1;
        int loDiv = 1;
        int loMult = 1;
        /// <summary>
        /// Module type whose table SetToDefault rereads. It is not serialized, so a deserialized
        /// test set keeps VDI_NEG20.
        /// </summary>
        MTEnum.VDIModuleType moduleType = MTEnum.VDIModuleType.VDI_NEG20;
        /// <summary>
        /// False only for VDI_BAND8 among the literal table rows, in both module types. It is not
        /// serialized, so a deserialized test set keeps true.
        /// </summary>
        bool commonOffset = true;

        // *************************************************** 
        //
        // * Function : Constructor 
        // *
        // * Description :  Constructor
        // *
        // ***************************************************
        internal VDITestSet(MTEnum.VDIModuleType type, TestSetConst.VDITestSetBand bandID)
        {
            // All values come from the hardcoded table for this type and band.
            InitializeTestSetParams(bandID, type);
        }

        // *************************************************** 
        //
        // * Function : InitializeTestSetParams 
        // *
        // * Description :  Sets the band parameters for the module type
        // *
        // ***************************************************
        private void InitializeTestSetParams(TestSetConst.VDITestSetBand band, MTEnum.VDIModuleType type)
        {
            // Band and type are stored first so that SetToDefault can later rebuild from them.
            BandId = band;
            moduleType = type;

            // Any values that shouldn't have a mult can be one
            // as we wont be changing them
            this.RFMult = 1;
            // Runs on every call, including SetToDefault, so any multiplier set since construction
            // returns to 1.
            this.LOMult = 1;

            // VDI_NEG24 uses the first table. VDI_NEG20 and any other type fall through to the -20
            // table.
            switch (type)
            {
                case MTEnum.VDIModuleType.VDI_NEG24:
                    // A band with no case here leaves the frequencies, dividers and common-offset
                    // flag at their current values.
                    switch (band)
                    {
                        case TestSetConst.VDITestSetBand.VDI_BAND1_RADIOWAVE:
                            BandStartFreq = 750e9;
                            BandStopFreq = 1100e9;
                            RFDiv = 27;
                            // The LO divider is four times the RF divider here (108 against 27).
                            // Among the literal rows, VDI_BAND8 (9 and 8) is the only other band
                            // with unequal dividers.
                            LODiv = 108;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND2:
                            BandStartFreq = 500e9;
                            BandStopFreq = 750e9;
                            // For -24, the dividers are lower than the -20 row for BAND2 (36 vs
                            // 54), BAND3 (24 vs 36), BAND5 (12 vs 18) and WR15 (4 vs 6). The other
                            // literal rows match.
                            RFDiv = 36;
                            LODiv = 36;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND3:
                            BandStartFreq = 330e9;
                            BandStopFreq = 500e9;
                            RFDiv = 24;
                            LODiv = 24;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND4:
                            BandStartFreq = 220e9;
                            BandStopFreq = 330e9;
                            RFDiv = 18;
                            LODiv = 18;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND5:
                            BandStartFreq = 170e9;
                            // Band ranges overlap. BAND5 (170e9 to 260e9) overlaps both BAND4
                            // (from 220e9) and BAND6 (up to 220e9), so a frequency can fall in
                            // more than one band.
                            BandStopFreq = 260e9;
                            RFDiv = 12;
                            LODiv = 12;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND6:
                            BandStartFreq = 140e9;
                            BandStopFreq = 220e9;
                            RFDiv = 12;
                            LODiv = 12;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND7:
                            BandStartFreq = 110e9;
                            BandStopFreq = 170e9;
                            RFDiv = 12;
                            LODiv = 12;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND8:
                            BandStartFreq = 90e9;
                            BandStopFreq = 140e9;
                            RFDiv = 9;
                            LODiv = 8;
                            // The only literal row with CommonOffset false; the -20 table sets the
                            // same for this band.
                            CommonOffset = false;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND9:
                            BandStartFreq = 75e9;
                            BandStopFreq = 110e9;
                            RFDiv = 6;
                            LODiv = 6;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_WR15:
                            BandStartFreq = 50e9;
                            BandStopFreq = 75e9;
                            RFDiv = 4;
                            LODiv = 4;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_WR12:
                            // WR12 takes its range from shared TestSetConst constants. Its
                            // dividers come from constants that differ by module type (Neg24 here,
                            // Neg20 below).
                            BandStartFreq = TestSetConst.VDIWR12BandStart;
                            BandStopFreq = TestSetConst.VDIWR12BandStop;
                            RFDiv = TestSetConst.VDIWR12RFDivNeg24;
                            LODiv = TestSetConst.VDIWR12LODivNeg24;
                            CommonOffset = true;
                            break;
                    }
                    break;

                case MTEnum.VDIModuleType.VDI_NEG20:
                // Any type other than VDI_NEG24 lands here, so an unexpected module type gets the
                // -20 values.
                default:
                    switch (band)
                    {
                        case TestSetConst.VDITestSetBand.VDI_BAND1_RADIOWAVE:
                            BandStartFreq = 750e9;
                            BandStopFreq = 1100e9;
                            RFDiv = 27;
                            LODiv = 108;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND2:
                            BandStartFreq = 500e9;
                            BandStopFreq = 750e9;
                            // The -20 BAND2 dividers are 54, one and a half times the -24 value of
                            // 36.
                            RFDiv = 54;
                            LODiv = 54;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND3:
                            BandStartFreq = 330e9;
                            BandStopFreq = 500e9;
                            RFDiv = 36;
                            LODiv = 36;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND4:
                            BandStartFreq = 220e9;
                            BandStopFreq = 330e9;
                            RFDiv = 18;
                            LODiv = 18;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND5:
                            BandStartFreq = 170e9;
                            BandStopFreq = 260e9;
                            RFDiv = 18;
                            LODiv = 18;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND6:
                            BandStartFreq = 140e9;
                            BandStopFreq = 220e9;
                            RFDiv = 12;
                            LODiv = 12;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND7:
                            BandStartFreq = 110e9;
                            BandStopFreq = 170e9;
                            RFDiv = 12;
                            LODiv = 12;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND8:
                            BandStartFreq = 90e9;
                            BandStopFreq = 140e9;
                            RFDiv = 9;
                            LODiv = 8;
                            CommonOffset = false;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_BAND9:
                            BandStartFreq = 75e9;
                            BandStopFreq = 110e9;
                            RFDiv = 6;
                            LODiv = 6;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_WR15:
                            BandStartFreq = 50e9;
                            BandStopFreq = 75e9;
                            // The -20 WR15 dividers are 6, against 4 in the -24 table.
                            RFDiv = 6;
                            LODiv = 6;
                            CommonOffset = true;
                            break;

                        case TestSetConst.VDITestSetBand.VDI_WR12:
                            BandStartFreq = TestSetConst.VDIWR12BandStart;
                            BandStopFreq = TestSetConst.VDIWR12BandStop;
                            RFDiv = TestSetConst.VDIWR12RFDivNeg20;
                            LODiv = TestSetConst.VDIWR12LODivNeg20;
                            CommonOffset = true;
                            break;
                    }
                    break;
            }
        }

        #region IVDITestSet members
        // *************************************************** 
        //
        // * Function : BandID 
        // *
        // * Description : Gets or Sets the Band ID
        // *
        // ***************************************************
        public TestSetConst.VDITestSetBand BandId
        {
            get { return bandId; }
            // Changing BandId alone does not reload values. It only changes which row a later
            // SetToDefault loads.
            set { bandId = value; }
        }

        // *************************************************** 
        //
        // * Function : BandStartFreq 
        // *
        // * Description : Gets or Sets the Band StartFreq
        // *
        // ***************************************************
        public double BandStartFreq
        {
            get { return bandStartFreq; }
            set { bandStartFreq = value; }
        }

        // *************************************************** 
        //
        // * Function : BandStopFreq 
        // *
        // * Description : Gets or Sets the Band Stop Freq
        // *
        // ***************************************************
        public double BandStopFreq
        {
            get { return bandStopFreq; }
            set { bandStopFreq = value; }
        }

        // *************************************************** 
        //
        // * Function : RFDiv 
        // *
        // * Description : Gets or Sets the RFDiv
        // *
        // ***************************************************
        public int RFDiv
        {
            get { return rfDiv; }
            set { rfDiv = value; }
        }

        // *************************************************** 
        //
        // * Function : LODiv 
        // *
        // * Description : Gets or Sets the LODiv
        // *
        // ***************************************************
        public int LODiv
        {
            get { return loDiv; }
            set { loDiv = value; }
        }

        // *************************************************** 
        //
        // * Function : RFMult 
        // *
        // * Description : Gets or Sets the RF Mult
        // *
        // ***************************************************
        public int RFMult
        {
            get { return rfMult; }
            set { rfMult = value; }
        }

        // *************************************************** 
        //
        // * Function : LOMult
        // *
        // * Description : Gets or Sets the LO Mult
        // *
        // ***************************************************
        public int LOMult
        {
            get { return loMult; }
            set { loMult = value; }
        }
        #endregion

        // *************************************************** 
        //
        // * Function : Constructor 
        // *
        // * Description :  Deserialization Constructor
        // *
        // ***************************************************
        public VDITestSet(
            SerializationInfo info,
            StreamingContext context)
        {
            // Fields are read under the same keys GetObjectData writes. The integers come back
            // through GetInt16 or GetUInt16 and are widened to int.
            try
            {
                bandStartFreq = info.GetDouble("BandStartF");
                bandStopFreq = info.GetDouble("BandStopF");
                rfMult = info.GetInt16("RFMult");
                rfDiv = info.GetInt16("RFDiv");
                loMult = info.GetUInt16("LOMult");
                loDiv = info.GetUInt16("LODiv");
                // Any read failure is swallowed without raising a flag, unlike the collection. The
                // remaining fields keep their initializer or zero values.
                bandId = (TestSetConst.VDITestSetBand)info.GetValue("BandID", typeof(TestSetConst.VDITestSetBand));
            }
            catch (Exception )
            {
            }
        }

        // *************************************************** 
        //
        // * Function : GetObjectData 
        // *
        // * Description :  IsSerializable override of serialization function
        // *
        // ***************************************************
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // These key strings must match the deserialization constructor. moduleType and
                // commonOffset are not written.
                info.AddValue("BandStartF", bandStartFreq);
                info.AddValue("BandStopF", bandStopFreq);
                info.AddValue("RFMult", rfMult);
                info.AddValue("RFDiv", rfDiv);
                info.AddValue("LOMult", loMult);
                info.AddValue("LODiv", LODiv);
                info.AddValue("BandID", bandId);
            }
            catch (Exception )
            {
            }
        }

        // *************************************************** 
        //
        // * Function : InitializeFromClone 
        // *
        // * Description : Copies values from another instance of this class
        // *
        // ***************************************************
        public void InitializeFromClone(IVDITestSet clone)
        {
            // Just assign the values:
            this.bandStartFreq = clone.BandStartFreq;
            // Copies frequencies, dividers and multipliers only. bandId, moduleType and
            // commonOffset keep this object's own values.
            this.bandStopFreq = clone.BandStopFreq;
            this.rfMult = clone.RFMult;
            this.rfDiv = clone.RFDiv;
            this.loMult = clone.LOMult;
            this.loDiv = clone.LODiv;
        }

        // *************************************************** 
        //
        // * Function : SetToDefault 
        // *
        // * Description : Sets the Test Set back to defaults for this module type
        // *
        // ***************************************************
        internal void SetToDefault()
        {
            // Rebuilds from the stored band and type. Multipliers go back to 1, and dividers,
            // frequencies and the common-offset flag go back to their table row.
            InitializeTestSetParams(this.bandId, this.moduleType);
        }

        // *************************************************** 
        //
        // * Function : CommonOffset 
        // *
        // * Description : Gets or Sets the Common Band offset
        // *
        // ***************************************************
        public bool CommonOffset
        {
            get { return commonOffset; }
            // Only code in this assembly can set the flag; the table rows are where it is normally
            // assigned.
            internal set { commonOffset = value; }
        }
    }
    #endregion
}
