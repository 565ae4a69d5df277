using System;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// A start function for the DSP with its sub-status (module, port, power meter channel …),
    /// as the action classes send it.
    /// </summary>
    [Serializable]
    internal class GenericStart<TStatus, TSubStatus>
    {
        public GenericStart(TStatus status, TSubStatus subStatus)
        {
            Status = status;
            SubStatus = subStatus;
        }

        public TStatus Status { get; set; }

        public TSubStatus SubStatus { get; set; }
    }

    /// <summary>
    /// A start function with a sub-status and a third value (e.g. the power meter channel).
    /// </summary>
    [Serializable]
    internal class GenericStartThreeParam<TStatus, TSubStatus, TValue>
    {
        public GenericStartThreeParam(TStatus status, TSubStatus subStatus, TValue mValue)
        {
            Status = status;
            SubStatus = subStatus;
            MValue = mValue;
        }

        public TStatus Status { get; set; }

        public TSubStatus SubStatus { get; set; }

        public TValue MValue { get; set; }

        /// <summary>
        /// Callers that send no third value read it as a two-parameter start.
        /// </summary>
        public static implicit operator GenericStart<TStatus, TSubStatus>(GenericStartThreeParam<TStatus, TSubStatus, TValue> start)
        {
            return start == null ? null : new GenericStart<TStatus, TSubStatus>(start.Status, start.SubStatus);
        }
    }
}
