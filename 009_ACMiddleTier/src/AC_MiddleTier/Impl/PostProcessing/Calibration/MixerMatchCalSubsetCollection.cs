// -----------------------------------------------------------------
//-------------- Data Collection Definitions
//-----------------------------------------------------------------
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Keeps the mixer-match subsets in a list whose position is the CalNum value, and maps a CalA
    /// port choice onto a complementary CalB port when a second subset exists. The public
    /// constructor creates only CalA.
    /// </summary>
    [Serializable]
    internal class MixerMatchCalSubsetCollection : IMixerMatchCalSubSetCollection
    {
        #region MixerMatchCalSubsetCollection

        private System.Collections.Generic.List<IMixerMatchCalSubSet> coll;

        private IICommonRFCalParamAccess parent;
        internal IICommonRFCalParamAccess Parent
        {
            get { return this.parent; }
            set
            {
                this.parent = value;

                // The loop casts each element to MixerMatchCalSubSet, so any other
                // IMixerMatchCalSubSet in the list raises InvalidCastException here.
                foreach (MixerMatchCalSubSet member in this.coll)
                {
                    member.SetParent(this.parent);
                }// end foreach
            }
        }

        /// <summary>
        /// maxCal is not read; this constructor builds a single CalA subset marked used, on port 12
        /// with TransAndRecievePortMatch.
        /// </summary>
        public MixerMatchCalSubsetCollection(MTEnum.CalNum maxCal, IICommonRFCalParamAccess p)
        {
            this.coll = new System.Collections.Generic.List<IMixerMatchCalSubSet>();
            MixerMatchCalSubSet tmp;
            MTEnum.MixerMatchCalType initType = MTEnum.MixerMatchCalType.TransAndRecievePortMatch;

            tmp = new MixerMatchCalSubSet(MTEnum.CalNum.CalA, MTEnum.TransmissionPort.TransmitMatchComboReceiverPort12,
                initType, true, p);
            this.coll.Add(tmp);

            // Assigning through the property rather than the field runs the loop above, so the new
            // CalA subset receives SetParent in addition to its constructor argument.
            this.Parent = p;            
        }

        protected MixerMatchCalSubsetCollection(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // Only the list and UseTrueSourceMatch are restored here; parent stays null until
                // Parent is assigned, and isAutoCal dereferences it.
                this.coll = (System.Collections.Generic.List<IMixerMatchCalSubSet>)
                    info.GetValue("List", typeof(System.Collections.Generic.List<IMixerMatchCalSubSet>));
                try
                {
                    // Streams written without this entry make GetBoolean throw; the catch leaves
                    // the property at its false default.
                    UseTrueSourceMatch = info.GetBoolean("UseTrueSourceMatch");
                }
                catch (Exception)
                {
                    // Its ok, just means that we didn't have it when we serialized.
                }
            }
            catch
            {
                throw;
            }
        }


        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // The keys List and UseTrueSourceMatch must match those read by the deserializing
                // constructor.
                info.AddValue("List", this.coll);
                try
                {
                    info.AddValue("UseTrueSourceMatch", this.UseTrueSourceMatch);
                }
                catch (Exception)
                {
                }
            }
            catch
            {
                throw;
            }
        }


        public IMixerMatchCalSubSet this[MTEnum.CalNum key]
        {
            // The key is cast to int and used as a list index, so any key whose int value is not
            // below Count throws ArgumentOutOfRangeException.
            get { return this.coll[(int)key]; }
            internal set { this.coll[(int)key] = value; }
        }

        public System.Collections.Generic.IEnumerator<IMixerMatchCalSubSet> GetEnumerator()
        {
            return this.coll.GetEnumerator();
        }

        public int Count
        {
            get { return this.coll.Count; }
        }

        /// <summary>
        /// Ignores its argument; the list is neither grown nor shrunk, so Count stays as built or
        /// deserialized.
        /// </summary>
        public void SetCalBIsUsed(bool val)
        {
            // Does Nothing 
        }

        private MixerMatchCalSubSet CalA
        {
            get
            {
                return (MixerMatchCalSubSet)this.coll[(int)MTEnum.CalNum.CalA];
            }
        }


        private MixerMatchCalSubSet CalB
        {
            get
            {
                // Index 1 is fixed; reading this with a single subset throws, which is why
                // SetCalAPort checks Count first.
                return (MixerMatchCalSubSet)this.coll[1];
            }
        }

        private bool isAutoCal()
        {
            bool retVal = false;
            // True only for the two HWorx automatic calibration methods; Parent must be set or
            // this throws NullReferenceException.
            switch (Parent.CalMethod)
            {
                case MTEnum.CalMethod.HWorxAutoCalibration:
                case MTEnum.CalMethod.HWorxRapidAutoCalibration:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }
     

        /// <summary>
        /// Empty; SetCalAPort calls it after both port selections are written.
        /// </summary>
        internal void SetOuterPortSelection()
        {
        }

        /// <summary>
        /// CalB, when present, gets the complementary pair of ports. For example, 13 on CalA gives 24 on
        /// CalB, and 14 gives 23. The mapping is symmetric, so 34 maps back to 12.
        /// </summary>
        public void SetCalAPort(MTEnum.TransmissionPort port)
        {
            MTEnum.TransmissionPort tmp1 = port;
            MTEnum.TransmissionPort tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort34;
            // A port outside the six cases leaves tmp2 at its Port34 default while CalA still
            // takes the given port.
            switch (port)
            {
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort12:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort34;
                    break;
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort13:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort24;
                    break;
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort14:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort23;
                    break;
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort24:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort13;
                    break;
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort34:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort12;
                    break;
                case MTEnum.TransmissionPort.TransmitMatchComboReceiverPort23:
                    tmp2 = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort14;
                    break;
            }// end switch

            // CalB is written only when a second subset exists at index 1; with only CalA
            // present, just CalA is updated.
            this.CalA.PortSelection = tmp1;
            if (this.coll.Count > 1)
            {
                this.CalB.PortSelection = tmp2;
            }
            this.SetOuterPortSelection();

        }// end method

        #endregion //MixerMatchCalSubsetCollection

        /// <summary>
        /// Initializers run in both constructors, so this is false until it is set or restored from
        /// a stream that has the entry.
        /// </summary>
        public bool UseTrueSourceMatch { get; set; } = false;

    }
}
