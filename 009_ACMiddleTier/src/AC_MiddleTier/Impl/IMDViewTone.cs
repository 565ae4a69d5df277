/*
 * Abstract generic base that pairs a tone value from ToneEnum with a parent object of type T, both
 * handed in through the public constructor. ToneNum can be read by any caller but reassigned only
 * from inside the assembly, and GetObjectData is virtual so derived classes can extend
 * serialization.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

using System.Runtime.Serialization;

using System.Runtime.Serialization.Formatters.Binary;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    abstract class IMDViewTone<T> : IIMDViewTone, ISerializable
    {

        private AC_MiddleTierPublic.MTEnum.ToneEnum toneNum;

        public AC_MiddleTierPublic.MTEnum.ToneEnum ToneNum
        {
            get { return toneNum; }
            internal set { toneNum = value; } 
        }

         /// <summary>
         /// Holds default(T) until the public constructor stores the caller's parent; the
         /// serialization constructor does not set it.
         /// </summary>
         protected  T parent = default(T);
        
        public IMDViewTone(AC_MiddleTierPublic.MTEnum.ToneEnum tone, T parent)
        {
            toneNum = tone;
            this.parent = parent;
        }

         #region "Serializable Stuff"
        protected IMDViewTone(SerializationInfo info, StreamingContext context)
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion
    }


}
