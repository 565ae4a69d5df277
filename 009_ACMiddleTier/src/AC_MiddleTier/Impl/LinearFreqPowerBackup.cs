/*
 * Holds one port's SourcePower and SourcePowerAbove54G pair for the linear frequency backup. The
 * pair can be copied from a live IPortPower, written back to one, copied from another backup,
 * reset to zero, or persisted under two named serialization entries. Each method catches its own
 * exceptions: deserialization, SetValues and RecallValues log them, while cloning, resetting and
 * GetObjectData swallow them silently.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The protected constructor and GetObjectData must use the same two entry names for the values
    /// to survive a round trip.
    /// </summary>
    [Serializable]
    class LinearFreqPowerBackup : ILinearFreqPowerBackup, ISerializable
    {
        #region Constructors
        public LinearFreqPowerBackup() { }
        #endregion

        #region Properties
        float srcPower;
        public float SourcePower { get { return srcPower; } set { srcPower = value; } }

        float srcPowerAbove54G;
        public float SourcePowerAbove54G { get { return srcPowerAbove54G; } set { srcPowerAbove54G = value; } }

        #endregion

        #region Serialization and Deserialization
        //Called on deserialization to restore the data.
        protected LinearFreqPowerBackup(SerializationInfo info, StreamingContext context)
        {
            // Entries are matched by name, so a missing entry leaves its value at 0 and unknown
            // names are ignored; the float unboxing needs the stored value to be exactly float, as
            // GetObjectData writes it.
            try
            {
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    SerializationEntry entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "SrcPower":
                            srcPower = (float)entry.Value;
                            break;
                        case "SrcPowerAbove54G":
                            srcPowerAbove54G = (float)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                string excpStr = "Error in Deserialization of LinearFreqPowerBackup";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }

        }
        //Called on serialization to write the data.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("SrcPower", srcPower);
                info.AddValue("SrcPowerAbove54G", srcPowerAbove54G);
            }
            catch (Exception) { }
        }
        #endregion Serialization and Deserialization

        #region Backup and Recall
        /// <summary>
        /// Method for initialization from a clone
        /// </summary>
        /// <param name="clone">Can be null</param>
        internal void InitializeFromClone(ILinearFreqPowerBackup clone)
        {
            try
            {
                // A null clone zeroes both values, the same result as SetToDefault.
                if (clone != null)
                {
                    try
                    {
                        srcPower = clone.SourcePower;
                        srcPowerAbove54G = clone.SourcePowerAbove54G;
                    }
                    catch (Exception)
                    {
                        // Do nothing.
                    }
                }
                else
                {
                    // Set the values to their defaults.
                    this.SetToDefault();
                }
            }
            catch (Exception)
            {
                // Do nothing.
            }
        }
        /// <summary>
        /// Method to clear / default out this instance
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                srcPower = 0f;
                srcPowerAbove54G = 0f;
            }
            catch (Exception)
            {
                // Do nothing.
            }
        }
        /// <summary>
        /// Method to backup of individual port power
        /// </summary>
        /// <param name="portPower"></param>
        internal void SetValues(IPortPower portPower)
        {
            // Copies both values from the live port; a null port leaves the saved values
            // unchanged.
            try
            {
                if (null != portPower)
                {
                    srcPower = portPower.SourcePower;
                    srcPowerAbove54G = portPower.SourcePowerAbove54G;
                }
            }
            catch (Exception ex)
            {
                string excpStr = "Exception caught in SetValues of LinearFreqPowerBackup.";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }
        }
        /// <summary>
        /// Method to recover a saved port power setting
        /// </summary>
        /// <param name="portPower"></param>
        internal void RecallValues(IPortPower portPower)
        {
            // Each value is written back independently and only when it differs by exact float
            // comparison, so an unchanged value never calls its setter.
            try
            {
                if (null != portPower)
                {
                    if (portPower.SourcePower != srcPower)
                        portPower.SourcePower = srcPower;
                    if (portPower.SourcePowerAbove54G != srcPowerAbove54G)
                        portPower.SourcePowerAbove54G = srcPowerAbove54G;
                }
               
            }
            catch (Exception ex)
            {
                string excpStr = "Exception caught in RecallValues of LinearFreqPowerBackup.";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }
        }

        #endregion Backup and Recall
    }
}
