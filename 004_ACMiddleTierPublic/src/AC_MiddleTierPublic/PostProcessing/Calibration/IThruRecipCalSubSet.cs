/*
 * Declares the base subset: a read-only IsUsed flag and the TransmissionPort key the subset is
 * stored under.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IThruRecipCalSubSet
    {
        bool IsUsed { get; }
        TransmissionPort Key { get; }
    }
}
