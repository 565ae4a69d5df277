using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The standard trigger of the models without the enhanced (backplane) trigger lines: the
    /// trigger mode, types and rules and the trigger output enable of TriggerEnhanced, which
    /// holds them in full.
    /// </summary>
    [Serializable]
    internal class Trigger : TriggerEnhanced
    {
        public Trigger(SystemControl sysControl)
            : base(sysControl)
        {
        }

        /// <summary>A saved setup's trigger, as TriggerEnhanced reads it back.</summary>
        protected Trigger(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
