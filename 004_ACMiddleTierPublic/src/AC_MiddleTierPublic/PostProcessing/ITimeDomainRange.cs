using System;
using System.Collections.Generic;
 

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Range, window and transform settings for time-domain processing. Start, Stop, Center and
    /// Span describe the same interval.
    /// </summary>
    public interface ITimeDomainRange
    {
        #region ... Events ...

        /// <summary>
        /// Event that is invoked when the TD window has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDWindowShapeEnum>> WindowShapeChangedEvent;

        /// <summary>
        /// Event that is invoked when the TD range has been changed.
        /// </summary>
        event EventHandler<SweepRangeEventArgs<double>> RangeChangedEvent;

        /// <summary>
        /// Event that is invoked when the TD phase impulse mode has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> PhaseImpulseModeChangedEvent;


        /// <summary>
        /// Event that is invoked when the TDF DC Term has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDDCTerm>> DCTermChangedEvent;

        /// <summary>
        /// Event that is invoked when the TDF Response type has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDResponseEnum>> ResponseChangedEvent;

        /// <summary>
        /// Event that is invoked when the TDF Extrapolation has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType>> ExtrapolationMethodChangedEvent;

        /// <summary>
        /// Event that is invoked when the reflection coefficient has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> ReflectionCoefficientChangedEvent;

        /// <summary>
        /// Event that is invoked when the TDF Extrapolation Value has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> OtherValueChangedEvent;
        /// <summary>
        /// Raised when the window parameters change. These matter only for window shapes that use
        /// beta or gamma.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> KaiserBetaChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> DolphChebyshevGammaChangedEvent;

        #endregion

        #region ... Properties ...

        /// <summary>
        /// Gets or sets the shape of Window.
        /// </summary>
        /// <value>
        /// The shape.
        /// </value>
        MTEnum.TDWindowShapeEnum Shape { get; set; }

        /// <summary>
        /// Gets or sets the start value of Range.
        /// </summary>
        /// <value>
        /// The start.
        /// </value>
        double Start { get; set; }

        /// <summary>
        /// Gets or sets the stop value of Range.
        /// </summary>
        /// <value>
        /// The stop.
        /// </value>
        double Stop { get; set; }

        /// <summary>
        /// Gets or sets the center value of Range.
        /// </summary>
        /// <value>
        /// The center.
        /// </value>
        double Center { get; set; }

        /// <summary>
        /// Gets or sets the span value of Range.
        /// </summary>
        /// <value>
        /// The span.
        /// </value>
        double Span { get; set; }


        /// <summary>
        /// Gets or sets the flag of Phase Impulse.
        /// </summary>
        /// <value>
        /// if the domain is a phase impulse domain
        /// </value>
        bool IsPhaseImpulse { get; set; }

        /// <summary>
        /// Gets or sets the Response type of Range.
        /// </summary>
        /// <value>
        /// The type of the response.
        /// </value>
        MTEnum.TDResponseEnum Response { get; set; }

        /// <summary>
        /// Gets or sets the type of the TDF DC term.
        /// </summary>
        /// <value>
        /// The type of the TDF DC term.
        /// </value>
        MTEnum.TDDCTerm DCTerm { get; set; }

        /// <summary>
        /// Gets the reflection coefficient value for Reflection response type.
        /// </summary>
        /// <value>
        /// The reflection coefficient.
        /// </value>
        double ReflectionCoefficient { get; }

        /// <summary>
        /// Gets or sets the type of the Extrapolation Method.
        /// </summary>
        /// <value>
        /// The Lowpass Step ExtrapolationMethod.
        /// </value>
        MTEnum.TDExtrapolationMethodType ExtrapolationMethod { get; set; }

        /// <summary>
        /// Gets or sets the value of Extrapolation Value type.
        /// </summary>
        /// <value>
        /// The Lowpass Step Extrapolation Value. 
        /// </value>
        double OtherValue { get; set; }

        /// <summary>
        /// Gets or sets the time list.
        /// </summary>
        /// <value>
        /// The time list.
        /// </value>
        List<double> TimeList { get; set; }

        /// <summary>
        /// Gets or sets the distance list.
        /// </summary>
        /// <value>
        /// The distance list.
        /// </value>
        List<double> DistanceList { get; set; }

        #endregion

        #region ... Methods ...

        /// <summary>
        /// Configures the center span range.
        /// </summary>
        /// <param name="Center">The center.</param>
        /// <param name="Span">The span.</param>
        void ConfigureCenterSpanRange(double Center, double Span);

        /// <summary>
        /// Configures the start stop range.
        /// </summary>
        /// <param name="Start">The start.</param>
        /// <param name="Stop">The stop.</param>
        void ConfigureStartStopRange(double Start, double Stop);

        
        /// <summary>
        /// Gets or sets the value Beta.
        /// </summary>
        /// <value>
        /// The KaiserBesselBeta.
        /// </value>
        double KaiserBesselBeta { get; set; }

        /// <summary>
        /// Gets or sets the value of gamma.
        /// </summary>
        /// <value>
        /// The dolphChebyShevGamma.
        /// </value>
        double DolphChebyShevGamma { get; set; }


        #endregion
        bool StartStepAtT0 { get; set; }
    }
}
