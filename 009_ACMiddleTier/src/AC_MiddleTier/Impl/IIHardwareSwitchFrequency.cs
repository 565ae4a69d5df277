using System;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Frequency at which hardware switches; comparable so a list can be sorted by the
    /// implementation.
    /// </summary>
    internal interface IIHardwareSwitchFrequency : IComparable<IIHardwareSwitchFrequency>
    {
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        long Frequency
        {
            get;
            set;
        }

        HardwareSwitchType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Settable flag for whether this switch point has been hit.
        /// </summary>
        bool Hit
        {
            get;
            set;
        }

        HardwareSwitchSourceListType SourceType
        {
            get;
            set;
        }
    }
}
