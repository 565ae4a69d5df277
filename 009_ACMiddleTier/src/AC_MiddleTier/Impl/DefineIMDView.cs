/*
 * Provides the define variant of the IMD view, which keeps the base IMDView settings with little
 * behaviour of its own. Construction, serialization, cloning and reset all defer to the base
 * class. Each step is wrapped so that errors are either logged or dropped rather than passed to
 * the caller. Cloning from null falls back to the base defaults.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The Serializable attribute and ISerializable work together with the protected (info,
    /// context) constructor and the GetObjectData override, which form the custom serialization
    /// pair.
    /// </summary>
    [Serializable]
    class DefineIMDView : IMDView, System.Runtime.Serialization.ISerializable
    {
        #region Constructors

        /// <summary>
        /// DefineIMDView constructor 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="chanNum"></param>
        public DefineIMDView(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port)
            : base(type, chanNum, is4Port)
        {
            return;
        }

        #endregion Constructors

        #region Serialization

        /// <summary>
        /// DefineIMDView deserialization constructior. 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DefineIMDView(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            try
            {
                System.Runtime.Serialization.SerializationEntry entry;
                System.Runtime.Serialization.SerializationInfoEnumerator infoenum = info.GetEnumerator();
                // Each entry's name is read and then discarded, so no state is restored here
                // beyond what the base constructor already reads.
                while (infoenum.MoveNext())
                {
                    entry = infoenum.Current;
                    // NEED the entry.Name to avoid blow up
                    string name = entry.Name;

                }

            }
            catch (Exception e)
            {
                // A failure while enumerating is logged, not rethrown, so deserialization still
                // returns the object the base constructor built.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IMDView", e);
            }
        }
        /// <summary>
        /// support serialize
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Any exception from the base serialization is swallowed, so a failed save keeps only
            // the entries added before the failure.
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
            }
        }

        #endregion Serialization

        #region Channel Settings

        /// <summary>
        /// implementation of ChanAcqSettings
        /// </summary>
        /// <param name="clone"></param>
        internal override void InitializeFromClone(IIMDView clone)
        {
            try
            {
                // A null clone gives nothing to copy, so the view resets to its defaults instead.
                if (clone != null)
                {
                    //Clone the channel settings
                    base.InitializeFromClone(clone);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// This implementation of ChanAcqSettings
        /// </summary>
        internal override void SetToDefault()
        {
            // Exceptions from the base reset are dropped without logging.
            try
            {
                base.SetToDefault();
            }
            catch (Exception e)
            {
            }
        }

        #endregion Channel Settings
    }
}
