/*
 * Gives internal code the application's sweep time, linear frequency sweep, action class and
 * access point, plus a commit and an x-axis change notification, without depending on the concrete
 * class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ApplicationBase members its callers use through this interface.
    /// </summary>
    internal interface IIApplicationBase
    {
        void InformListenerXAxisChangeEvent();
        ISweepTime SweepTime { get; set; }
        /// <summary>
        /// Commit is the call that applies pending application settings.
        /// </summary>
        void Commit();
        IChannelAccessPoint AppAccessPoint { get; }
        ILinearFrequencySweep LinearFrequencySweep { get; set; }
        IIActionClass AppActionClass { get; set; }
    }
}
