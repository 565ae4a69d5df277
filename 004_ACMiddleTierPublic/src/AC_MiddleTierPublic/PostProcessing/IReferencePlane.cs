using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for the Reference Plane comm
    /// </summary>
    public interface IReferencePlane : IPostProcessing
    {

        #region - Events - 
        /// <summary>
        /// Event that is invoked when distance time is changed.
        /// </summary>
        event EventHandler<PortRelatedParamEventArgs<double>> DistanceTimeChangeEvent;

        /// <summary>
        /// Event that is invoked when dielectric type has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>> DielectricChangeEvent;

        /// <summary>
        /// Event that is invoked when the loss has been changed.
        /// </summary>
        event EventHandler<PortRelatedParamEventArgs<double>> LossChangeEvent;

        /// <summary>
        /// Event that is invoked when others has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<double>> OtherValChangeEvent;

        /// <summary>
        /// Event that is invoked when the phase offset has been changed.
        /// </summary>
        event EventHandler<PortRelatedParamEventArgs<float>> PhaseOffsetChangeEvent;

        /// <summary>
        /// Event that is invoked when the Line type has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.LineType>> LineTypeChangeEvent;

        /// <summary>
        /// Event that is invoked when the user selected a different WG/MS families
        /// </summary>
        event EventHandler WaveGuideMicrostripChangeEvent;
        #endregion

        #region - Properties - 

        /// <summary>
        /// Gets the dielectric val.
        /// </summary>
        /// <value>
        /// The dielectric val.
        /// </value>
        double DielectricVal { get; }

        /// <summary>
        /// Gets or sets the type of the dielectric.
        /// </summary>
        /// <value>
        /// The type of the dielectric.
        /// </value>
        MTEnum.DielectricEnum DielectricType { get; set; }

        /// <summary>
        /// Gets the reference port collection.
        /// </summary>
        /// <value>
        /// The reference port collection.
        /// </value>
        IReferencePortCollection ReferencePortCollection { get; }

        /// <summary>
        /// Value used when DielectricType selects a user-entered dielectric rather than a preset.
        /// </summary>
        double OtherValue { get; set; }

        /// <summary>
        /// Gets the wave guide params.
        /// </summary>
        /// <value>
        /// The wave guide params.
        /// </value>
        IWaveguideModel WaveGuideParams { get; }

        /// <summary>
        /// Gets the micro strip params.
        /// </summary>
        /// <value>
        /// The micro strip params.
        /// </value>
        IMicroStripKit MicroStripParams { get; }

        /// <summary>
        /// Line type (coax, waveguide or microstrip) that selects whether WaveGuideParams or
        /// MicroStripParams apply.
        /// </summary>
        MTEnum.LineType LineType { get; set; }

        #endregion
        MTEnum.RefPlaneSelectBy SelectBy { get; set; }
        IReferenceTraceCollection ReferenceTraceCollection { get; }
        void SetCoaxialDielectricfromValue(double dielectric);
    }
}
