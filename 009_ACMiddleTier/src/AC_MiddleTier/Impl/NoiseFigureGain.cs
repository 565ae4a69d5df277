/*
 * Holds the insertion and available gain for one sweep point, both 1 by default. The two values
 * are serialized by hand under the names "InsertionGain" and "AvailableGain".
 * NoiseFigureDeviceCharacterization creates one instance per interpolated sweep point.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class NoiseFigureGain : ISerializable
    {
        #region Fields
        public double insertionGain;
        public double availableGain;
        #endregion

        #region Constructors
        public NoiseFigureGain()
        {
            this.insertionGain = 1d;
            this.availableGain = 1d;
        }

        /// <summary>
        /// Entries are matched by name and unknown names are skipped. A missing entry leaves its
        /// field at 0 rather than the default 1, because this constructor sets no defaults. Errors
        /// are logged, not thrown.
        /// </summary>
        public NoiseFigureGain(SerializationInfo info, StreamingContext context)
        {
            try 
            { 
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while(infoEnumerator.MoveNext())
                {
                    SerializationEntry sEntry = infoEnumerator.Current;
                    switch(sEntry.Name)
                    {
                        case "InsertionGain":
                            this.insertionGain = (double)info.GetValue("InsertionGain", typeof(double));
                            break;
                        case "AvailableGain":
                            this.availableGain = (double)info.GetValue("AvailableGain", typeof(double));
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureGain", ex);
            }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// These entry names must match the ones the deserialization constructor looks for.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("InsertionGain", this.insertionGain);
                info.AddValue("AvailableGain", this.availableGain);
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureGain", ex);
            }
        }
        #endregion

        /// <summary>
        /// A null clone resets both gains to 1; a non-null clone leaves this object unchanged.
        /// </summary>
        public void InitializeFromClone(NoiseFigureGain clone)
        {
            try
            {
                if(clone == null)
                {
                    this.SetToDefault();
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureGain)", ex);
            }
        }

        public void SetToDefault()
        {
            this.insertionGain = 1d;
            this.availableGain = 1d;
        }
    }
}
