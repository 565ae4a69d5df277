using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    // Adds nothing beyond the base settings. It exists as a distinct IModularBBExtModuleCtrl type.
    [Serializable]
    #region Class ModularBBExtModuleCtrl

    internal class ModularBBExtModuleCtrl : ModularExtModuleCtrl, IModularBBExtModuleCtrl
    {
        public ModularBBExtModuleCtrl()
        {
        }

        #region ISerializable Members

        /// <summary>
        /// Needed by ISerializable deserialization, which looks for this constructor signature.
        /// </summary>
        protected ModularBBExtModuleCtrl(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// GetObjectData stores the instance of this object into the data-stream
        /// so that it may be stored somewhere such as a file.  Note that the
        /// data-stream need not live in memory - it could in fact be serializing
        /// to a file or database
        /// </summary>
        /// <param name="info">Collects all of the information from this instance of the object for storage</param>
        /// <param name="context">details about "how" to store the object information collected in this</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Any serialization error is discarded silently here. The base method has already
            // logged its own errors.
            try
            {
                base.GetObjectData(info, context);
            }
            catch
            {
            }
        }
        #endregion
    }

    #endregion
}
