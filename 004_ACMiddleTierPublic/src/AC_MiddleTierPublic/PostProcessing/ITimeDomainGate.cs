using System;
 

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for Time domain Gate
    /// </summary>
    public interface ITimeDomainGate
    {
        #region ... Events ...

        /// <summary>
        /// Event that is invoked when the TD gate has been changed.
        /// </summary>
        event EventHandler<SweepRangeEventArgs<double>> RangeChangedEvent;

        /// <summary>
        /// Event that is invoked when the gate shape has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDGateShapeEnum>> GateShapeChangedEvent;

        /// <summary>
        /// Event that is invoked when the TD Gate function has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TDGateFunctionEnum>> GateFunctionChangedEvent;

        /// <summary>
        /// Event that is invoked when the TD Gate notch has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> NotchChangedEvent;


        /// <summary>
        /// Event that is invoked when the TD Gate Kaiser Beta has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> KaiserBetaChangedEvent;

        /// <summary>
        /// Event that is invoked when the TD Gate Dolph-Chebyshev gamma has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> DolphChebyshevGammaChangedEvent;


        #endregion

        #region ... Properties ...

        /// <summary>
        /// Gets or sets the start value of gate.
        /// </summary>
        /// <value>
        /// The start.
        /// </value>
        double Start { get; set; }

        /// <summary>
        /// Gets or sets the stop value of gate.
        /// </summary>
        /// <value>
        /// The stop.
        /// </value>
        double Stop { get; set; }

        /// <summary>
        /// Gets or sets the center value of gate.
        /// </summary>
        /// <value>
        /// The center.
        /// </value>
        double Center { get; set; }

        /// <summary>
        /// Gets or sets the span value of gate.
        /// </summary>
        /// <value>
        /// The span.
        /// </value>
        double Span { get; set; }


        /// <summary>
        /// Gets or sets the shape of the gate.
        /// </summary>
        /// <value>
        /// The shape.
        /// </value>
        MTEnum.TDGateShapeEnum Shape { get; set; }

        /// <summary>
        /// Gets or sets the function of the gate.
        /// </summary>
        /// <value>
        /// The function.
        /// </value>
        MTEnum.TDGateFunctionEnum Function { get; set; }

        /// <summary>
        /// Gets or sets the value of Notch.
        /// </summary>
        /// <value>
        /// The notch.
        /// </value>
        bool Notch { get; set; }

        /// <summary>
        /// Gets or sets the value of Beta.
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

        #region ... Methods ...

        #endregion
        IGateImpedance StartGateImpedance { get; }
        IGateImpedance StopGateImpedance { get; }
        IGateImpedance DefineStartGateImpedance { get; }
        IGateImpedance DefineStopGateImpedance { get; }
        IGateLossSetup LossSetup { get; }
        bool UpdatingMultipeGateVariables { get; set; }
        double DefineStart { get; set; }
        double DefineStop { get; set; }
        void CalculateLocalImpedance(bool isDefine);
    }
}
