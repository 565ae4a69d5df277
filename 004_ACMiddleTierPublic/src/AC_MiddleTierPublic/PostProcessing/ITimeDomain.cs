using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;


namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for Time domain comm
    /// </summary>
    public interface ITimeDomain
    {
        #region ... Events ...

        /// <summary>
        /// Event that is invoked when the Domain Type has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>> DomainTypeChangedEvent;

        /// <summary>
        /// Event that is invoked when the unit in time domain has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum>> DisplayUnitTypeChangedEvent;

        /// <summary>
        /// Event that is invoked when the time domain indicator has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> TimeDomainIsOnChangedEvent;

        /// <summary>
        /// Event that is invoked when the alias free range has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> AliasFreeRangeChangedEvent;

        /// <summary>
        /// Event that is invoked when the impulse width has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> ImpulseWidthChangedEvent;

        /// <summary>
        /// Event that is invoked when the time domain zoom mode has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> TimeZoomModeChangedEvent;

        /// <summary>
        /// Event that is invoked when the impulses has been zoom.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<int>> TimeZoomImpulsesChangedEvent;

        /// <summary>
        /// Event that is invoked when the trip definition has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum>> TripDefinitionChangedEvent;

        /// <summary>
        /// Raised when the axis switches between time and distance, and when gate display toggles.
        /// The flags follow IsInTimeAxis and HasGateShown.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> CheckForIsTimeAxisChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> HasGateShownChangedEvent;

        #endregion

        #region ... Properties ...

        /// <summary>
        /// Gets or sets the type of the domain.
        /// </summary>
        /// <value>
        /// The type of the domain.
        /// </value>
        MTEnum.TDModeEnum DomainType { get; set; }

        /// <summary>
        /// Gets or sets the type of the display unit.
        /// </summary>
        /// <value>
        /// The type of the display unit.
        /// </value>
        MTEnum.TDDisplayUnitEnum DisplayUnitType { get; set; }

        /// <summary>
        /// Gets or sets the type of the trip definition.
        /// </summary>
        /// <value>
        /// The type of the trip definition.
        /// </value>
        MTEnum.TDTripDefinitionEnum TripDefinition { get; set; }

        /// <summary>
        /// Gets the time domain gate.
        /// </summary>
        /// <value>
        /// The time domain gate.
        /// </value>
        ITimeDomainGate GateSetup { get; }

        /// <summary>
        /// Gets the time domain range.
        /// </summary>
        /// <value>
        /// The time domain range.
        /// </value>
        ITimeDomainRange RangeSetup { get; }

        /// <summary>
        /// Gets or sets a value indicating whether [time zoom mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [time zoom mode]; otherwise, <c>false</c>.
        /// </value>
        bool TimeZoomMode { get; set; }

        /// <summary>
        /// Gets or sets the time zoom impulses.
        /// </summary>
        /// <value>
        /// The time zoom impulses.
        /// </value>
        int TimeZoomImpulses { get; set; }

 
        /// <summary>
        /// Gets the alias free range.
        /// </summary>
        /// <value>
        /// The alias free range.
        /// </value>
        double AliasFreeRange { get; }

        /// <summary>
        /// Gets the width of the impulse.
        /// </summary>
        /// <value>
        /// The width of the impulse.
        /// </value>
        double ImpulseWidth { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is harmonic sweep.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is harmonic sweep; otherwise, <c>false</c>.
        /// </value>
        bool IsHarmonicSweep { get; }

        /// <summary>
        /// True when the time-domain transform is actually applied to the trace, which is distinct
        /// from the chosen DomainType.
        /// </summary>
        bool IsApply { get; }

        /// <summary>
        /// True when the x axis shows time. Otherwise it shows distance.
        /// </summary>
        bool IsInTimeAxis { get; }
        bool HasGateShown { get; }
        /// <summary>
        /// Gated data before the gate is applied. The list is exposed directly, so callers can
        /// modify it.
        /// </summary>
        List<FloatComplex> RawGateData { get; }

        /// <summary>
        /// Gets or sets the cable loss.
        /// </summary>
        /// <value>
        /// The cable loss.
        /// </value>
        float CableLoss {get;set;} 

        /// <summary>
        /// Gets or sets the velosity of propation (Vp).
        /// </summary>
        /// <value>
        /// The Cable Vp (velocity of propagation)
        /// </value>
        float PropVelocity { get; set; }

        #endregion

        #region ... Methods ...
        /// <summary>
        /// Recomputes the time domain data doing an IFFT transform to calculate the time domain data.
        /// </summary>
        void RecomputeTimeDomainData();
        #endregion
        void InitializeFromClone(ITimeDomain clone);
    }
}
